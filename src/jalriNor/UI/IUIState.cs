namespace jalriNor.UI
{
    /// <summary>
    /// One screen of the UI. The manager moves forward with PushOut on the current state and PushIn
    /// on the next, and back with PopOut and PopIn; each move reports its start and its finish.
    /// </summary>
    public interface IUIState
    {
        /// <summary>
        /// The state that going back (Last) returns to.
        /// </summary>
        IUIState LastState { get; set; }

        /// <summary>
        /// False while the state is in a transition; the manager starts no move then.
        /// </summary>
        bool IsAvailable { get; set; }

        /// <summary>
        /// The name the manager keeps the state under.
        /// </summary>
        string Key();

        void PushIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        void PushOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        void PopIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        void PopOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);
    }
}
