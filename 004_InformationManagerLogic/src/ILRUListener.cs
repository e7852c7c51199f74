namespace InformationManagerLogic
{
    /// <summary>
    /// Implement this interface to receive LRU updates
    /// </summary>
    public interface ILRUListener
    {
        /// <summary>
        /// Gets the full list of recently used items each time it changes, not only what changed.
        /// </summary>
        void UpdateLRU(string[] items);
    }
}
