namespace jalriNor.Tasks {
	/// <summary>
	/// Registered with TaskManager, which offers it every task before running it; returning true
	/// means the handler took the task over, and TaskManager then does not run it itself.
	/// </summary>
	public interface ITaskHandler {
		bool Handle(ITask task);
	}
}
