namespace InformationManagerModel
{
    public class ModelConsts
    {

        public const string INDEX_FILE = "index.md";
        public const string DE = "de";
        public const string EN = "en";
  

    }
}
