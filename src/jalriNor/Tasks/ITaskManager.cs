using System;

namespace jalriNor.Tasks {
	/// <summary>
	/// Runs tasks, alone or chained, and lets handlers take them over.
	/// </summary>
	public interface ITaskManager {
		void Register(ITaskHandler taskHandler);

		void Unregister(ITaskHandler taskHandler);

		void Submit(params ITask[] tasks);

		void Submit(ITask task);

		void Proccess(ITask task);

		void Proccess(ITask task, Action<ITask> onFinish);
	}
}
