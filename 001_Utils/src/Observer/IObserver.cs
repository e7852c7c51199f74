namespace Utils.Observer
{
    /// <summary>
    /// All Observers implement this interface
    /// </summary>
    public interface IObserver
    {
        /// <summary>
        /// Receives each notification an observeable sends to its registered observers.
        /// </summary>
        void Notify(Notification notification);
    }
}
