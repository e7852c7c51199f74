namespace InformationManagerLogic
{
    /// <summary>
    /// Interface to implever to be able to listen to "update" calls.
    /// </summary>
    public interface IUpdate
    {
        /// <summary>
        /// The object passed in is whatever the caller sends, and this interface sets no type for
        /// it.
        /// </summary>
        void Update(object obj);
    }
}
