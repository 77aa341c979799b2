// Stand-in for the CritterAI navigation agent's event kinds: plain C# replacement, not CritterAI's code.
namespace org.critterai.nav.u3d
{
    /// <summary>What happened to an agent's navigation.</summary>
    public enum NavEventType
    {
        /// <summary>The agent arrived at its target position.</summary>
        ReachedGoal,

        /// <summary>The agent took a new target position.</summary>
        NewGoal,

        NavFailed,

        NavSuspended,

        NavActivated,
    }
}
