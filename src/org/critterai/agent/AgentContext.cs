namespace org.critterai.agent
{
	/// <summary>
	/// The agent data handed to tasks and conditions when they are updated or evaluated.
	/// </summary>
	public class AgentContext
	{
	}
}
