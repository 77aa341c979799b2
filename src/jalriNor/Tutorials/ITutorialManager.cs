namespace jalriNor.Tutorials
{
    /// <summary>
    /// Owner of tutorial steps; a step sets itself as CurrentTutorial when it starts, and the
    /// last step of a chain clears it when it ends.
    /// </summary>
    public interface ITutorialManager
    {
        ITutorial CurrentTutorial { get; set; }
    }
}
