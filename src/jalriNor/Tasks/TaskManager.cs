/*
 * Singleton that runs tasks, giving registered handlers the first chance to claim each one.
 * Submitting several tasks links neighbours through Last and Next and starts the first. When an
 * unclaimed task finishes, OnTaskFinish starts its Next, so the chain runs one task at a time
 * until Next is null.
 */
using UnityEngine;
using System;

using System.Collections.Generic;

using jalriNor.Cs;

namespace jalriNor.Tasks {
	public class TaskManager : Singleton<TaskManager>, ITaskManager {
		private List<ITaskHandler> taskHandlers = new List<ITaskHandler>();
		
		public TaskManager () {
		}
		
		public void Register(ITaskHandler taskHandler) {
			if(!taskHandlers.Contains(taskHandler)) {
				taskHandlers.Add(taskHandler);
			}
		}
		
		public void Unregister(ITaskHandler taskHandler) {
			if(taskHandlers.Contains(taskHandler)) {
				taskHandlers.Remove(taskHandler);
			}
		}
		
		public void Submit (params ITask[] tasks) {
			if (tasks != null) {
				for(int i=0; i<tasks.Length; i++) {
					ITask task = tasks[i];
					if (task != null && i > 0) {
						task.Last = tasks[i-1];
					}
					
					if (task != null && i < tasks.Length - 1) {
						task.Next = tasks[i+1];
					}
				}
				
				if (tasks.Length > 0) {
					Proccess(tasks[0]);
				}
			}
		}
		
		public void Submit (ITask task) {
			Proccess(task);
		}
		
		public void Proccess (ITask task) {
			if(task != null) {
				bool isHandled = false;
				
				// Every handler is asked, even after one has claimed the task. A claimed task is
				// not run here, and this class does not advance its chain.
				for(int i=0; i<taskHandlers.Count; i++) {
					if(taskHandlers[i].Handle(task)) {
						isHandled = true;
					}
				}
				
				if(!isHandled) {
					task.Proccess(null, OnTaskFinish);
				}
			}
		}

		/// <summary>
		/// Uses the caller's onFinish instead of OnTaskFinish, so the task's Next is not followed.
		/// </summary>
		public void Proccess (ITask task, Action<ITask> onFinish) {
			if(task != null) {
				bool isHandled = false;
				
				for(int i=0; i<taskHandlers.Count; i++) {
					if(taskHandlers[i].Handle(task)) {
						isHandled = true;
					}
				}
				
				if(!isHandled) {
					task.Proccess(null, onFinish);
				}
			}
		}
		
		private void OnTaskFinish(ITask theTask) {
			// Proccess ignores a null task, which ends the chain.
			Proccess(theTask.Next);
		}
	}
}
