/*
 * Base class for tasks whose work is a coroutine. Proccess starts ProccessC on the Handler
 * singleton, which calls onStart, yields each step of OnProccess and then calls onFinish.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace jalriNor.Tasks {
	public abstract class AbsCoroutineTask : AbsTask {
		public bool IsLoop;

		public abstract IEnumerator OnProccess();

		public override void Proccess (System.Action<ITask> onStart, System.Action<ITask> onFinish) {
			jalriNor.Unity.SingletonScript<Handler>.Instance.StartCoroutine( ProccessC( onStart, onFinish ) );
		}

		public virtual IEnumerator ProccessC (System.Action<ITask> onStart, System.Action<ITask> onFinish) {
			if (onStart != null) {
				onStart(this);
			}
			IEnumerator enumerator;
			// While IsLoop is true, OnProccess is restarted after every run and onFinish is not
			// reached.
			do {
				enumerator = OnProccess();
				while(enumerator.MoveNext()){
					yield return enumerator.Current;
				}
			} while(IsLoop);
			if (onFinish != null) {
				onFinish(this);
			}
		}
	}
}
