/*
 * Coroutine task that only waits the given number of seconds before finishing.
 */
using UnityEngine;
using System.Collections;

namespace jalriNor.Tasks {
	public class WaitTask : AbsCoroutineTask {
		public float time;

		public WaitTask(float time) {
			this.time = time;
		}
		
		public override IEnumerator OnProccess () {
			yield return new WaitForSeconds(time);
		}
	}
}
