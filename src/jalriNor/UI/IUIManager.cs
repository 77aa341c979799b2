namespace jalriNor.UI
{
    /// <summary>
    /// Moves between UI states by key: Next goes forward, Last goes back.
    /// </summary>
    public interface IUIManager
    {
        /// <summary>
        /// The state on screen, or null before the first move.
        /// </summary>
        IUIState CurrentState { get; }

        void Next(string key, params object[] messages);

        /// <summary>
        /// A null or empty key goes back to the current state's LastState.
        /// </summary>
        void Last(string key, params object[] messages);
    }
}
