namespace InformationManagerLogic.Model
{
    /// <summary>
    /// Modell COnsts
    /// </summary>
    public class ModelConsts
    {
        /// <summary>
        /// Indexdatei
        /// </summary>
        public const string INDEX_FILE = "index.md";

        /// <summary>
        /// Deutsch
        /// </summary>
        public const string DE = "de";

        /// <summary>
        /// Englisch
        /// </summary>
        public const string EN = "en";

    }
}
