/*
 * onStart fires first, then OnProccess runs through the ThreadHandler singleton, and onFinish
 * fires from Run's callback without using the result.
 */
using UnityEngine;
using System;


namespace jalriNor.Tasks {
	public abstract class AbsThreadTask<TResult> : AbsTask {
		public abstract TResult OnProccess();

		public override void Proccess (Action<ITask> onStart, Action<ITask> onFinish) {
			if (onStart != null) {
				onStart(this);
			}
			
			jalriNor.Unity.SingletonScript<ThreadHandler>.Instance.Run( OnProccess, (result) => {
				if (onFinish != null) {
					onFinish (this);
				}
			});
		}
	}
}
