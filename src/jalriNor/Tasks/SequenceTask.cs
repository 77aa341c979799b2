/*
 * Runs its child tasks one after another by submitting them to TaskManager. A FinishTask is
 * appended after the last child, so the sequence's own onFinish fires when the chain reaches it.
 */
using UnityEngine;
using System;

using jalriNor.Cs;

namespace jalriNor.Tasks {
	public class SequenceTask : AbsTask {
		public ITask[] tasks;

		public SequenceTask(params ITask[] tasks) {
			this.tasks = tasks;
			finishTask = new FinishTask(this);
			for (int i=0; i<tasks.Length; i++) {
				ITask task = tasks[i];
				task.Parent = this;

				if (task != null && i > 0) {
					task.Last = tasks[i-1];
				}

				if (task != null && i < tasks.Length - 1) {
					task.Next = tasks[i+1];
				}
			}
		}

		public override void Proccess (Action<ITask> onStart, Action<ITask> onFinish) {
			if (onStart != null) {
				onStart(this);
			}

			if (tasks != null && tasks.Length > 0) {
				// TaskManager.Submit only links the children to each other, so this Next survives
				// and leads the chain on to FinishTask.
				tasks[tasks.Length-1].Next = finishTask;
                finishTask.Last = tasks[tasks.Length-1];
                finishTask.onFinish = onFinish;

                Singleton<TaskManager>.Instance.Submit(tasks);
			} else {
                // An empty array reports finishing immediately.
                if (onFinish != null) {
                    onFinish(this);
                }
            }
		}

        public SequenceTask.FinishTask finishTask;
        /// <summary>
        /// Final link in the chain, whose OnProccess reports the enclosing SequenceTask rather than
        /// itself to the stored callback.
        /// </summary>
        public class FinishTask : AbsNormalTask {
            public SequenceTask sequenceTask;

            public Action<ITask> onFinish;

            public FinishTask(SequenceTask sequenceTask) {
                this.sequenceTask = sequenceTask;
            }

            public override void OnProccess () {
                if (onFinish != null) {
                    onFinish(sequenceTask);
                }
            }
        }
	}
}
