/*
 * Coroutine task that starts every child task at once and finishes when all of them have called
 * back.
 */
using UnityEngine;
using System.Collections;

namespace jalriNor.Tasks {
	public class ParallelTask : AbsCoroutineTask {
		public ITask[] tasks;

		public ParallelTask(params ITask[] tasks) {
			this.tasks = tasks;
			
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

		public override System.Collections.IEnumerator OnProccess () {
			// Each finish lambda increments the captured finishCount, and the loop checks it once
			// per frame, so an empty array finishes immediately.
			int finishCount = 0;
			for(int i = 0; i<tasks.Length; i++){
				ITask task = tasks[i];
				task.Proccess(t=>{
					// Do nothing
				},t=>{
					finishCount++;
				});
			}
			while(finishCount < tasks.Length){
				yield return null;
			}
		}
	}
}
