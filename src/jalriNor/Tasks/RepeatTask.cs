/*
 * Runs one inner task totalCount times. After onStart it waits startInterval, then each round
 * waits interval and runs the task through TaskManager, starting the next round from the task's
 * finish callback.
 */
using UnityEngine;
using System;
using System.Collections;

using jalriNor.Cs;
using jalriNor.Unity;


namespace jalriNor.Tasks {
	public class RepeatTask : AbsTask {
		public ITask task;
		public float interval;
		public float startInterval;
		public int totalCount;
		public int count;

	    public RepeatTask(ITask task, float interval, int totalCount, float startInterval) {
			this.task = task;
			this.task.Parent = this;
			this.interval = interval;
			this.totalCount = totalCount;
			this.startInterval = startInterval;
		}

		public override void Proccess (Action<ITask> onStart, Action<ITask> onFinish) {
			SingletonScript<Handler>.Instance.StartCoroutine( ProccessC(onStart, onFinish) );
		}

		public IEnumerator ProccessC (Action<ITask> onStart, Action<ITask> onFinish) {
			if (onStart != null) {
				onStart(this);
			}
			
			yield return new WaitForSeconds(startInterval);
			SingletonScript<Handler>.Instance.StartCoroutine( InnerProccess(task, onFinish));
		}

		private IEnumerator InnerProccess(ITask task, Action<ITask> onFinish) {
			yield return new WaitForSeconds(interval);
			// Once count reaches totalCount, one more interval wait precedes onFinish. For
			// example, startInterval 0.5, interval 1 and totalCount 3 give four waits, so onFinish
			// comes 4.5 seconds after start plus the task run times.
			if (count < totalCount) {
				count++;
				Singleton<TaskManager>.Instance.Proccess(task, (theTask) => {
					SingletonScript<Handler>.Instance.StartCoroutine(InnerProccess(task, onFinish));
				});
			} else {
				if (onFinish != null) {
					onFinish(this);
				}
			}
		}
	}
}
