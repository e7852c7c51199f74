namespace Utils.Observer
{
    /// <summary>
    /// All observeable object implement this interface, which is used
    /// to manage the communication with the observers.
    /// </summary>
    public interface IObserveable
    {
        /// <summary>
        /// Register an observer at this observeable
        /// </summary>
        void Register(IObserver anObserver);

        /// <summary>
        /// Unregister an observer at this observeable
        /// </summary>
        void UnRegister(IObserver anObserver);

        /// <summary>
        /// Notify the registered observers.
        /// </summary>
        void NotifyObservers(Notification info);
    }
}
