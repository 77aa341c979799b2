/*
 * A task exposes its state and updates or exits against an agent context.
 */
namespace org.critterai.agent.task 
{
	public interface ITask
	{
		TaskState State { get; }

		TaskState Update(AgentContext context);
		
		bool Exit(AgentContext context);
	}
	
	
}
