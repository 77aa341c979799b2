namespace jalriNor.Tutorials
{
    /// <summary>
    /// One tutorial step. Steps form a chain through NextTutorial: ending one starts the next,
    /// and the manager tracks the step being shown.
    /// </summary>
    public interface ITutorial
    {
        void StartTutorial();

        void EndTutorial();

        bool IsDone { get; set; }

        ITutorialManager TutorialManager { get; set; }

        ITutorial NextTutorial { get; set; }
    }
}
