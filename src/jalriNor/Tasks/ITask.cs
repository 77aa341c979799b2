using System;

namespace jalriNor.Tasks {
	/// <summary>
	/// A unit of work that reports its start and finish through callbacks. Tasks form a chain
	/// through Last/Next and a tree through Parent; Get looks a shared value up along these links.
	/// </summary>
	public interface ITask {
		void Proccess(Action<ITask> onStart, Action<ITask> onFinish);

		ITask Last { get; set; }

		ITask Next { get; set; }

		ITask Parent { get; set; }

		T Get<T>(string key);
	}
}
