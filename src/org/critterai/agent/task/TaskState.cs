namespace org.critterai.agent.task
{
	public enum TaskState : int
	{
		/// <summary>
		/// Task recognized but not yet processed. 
		/// </summary>
		Inactive	= 0,
		/// <summary>
		/// The task is currently active. 
		/// </summary>
		Active		= 1,
		/// <summary>
		/// A failure occurred while processing the task.
		/// </summary>
		Failed		= 2,   
		/// <summary>
		/// Processing of the task is complete. 
		/// </summary>
		Complete	= 3,
		/// <summary>
		/// The task is in the process of being removed from the agent. 
		/// </summary>
		Exiting		= 4,
	}
}
