/*
 * Custom wait that finishes once the given number of unscaled real seconds have passed, counted
 * from the first step of CoroutineMethod and checked once per frame.
 */
using System.Collections;
using UnityEngine;

namespace jalriNor.Async {
    public class WaitForRealSeconds : AbsCustomCoroutine {
        private float time;
        public WaitForRealSeconds(float time) {
            this.time = time;
        }

        public override IEnumerator CoroutineMethod() {
            float start = Time.realtimeSinceStartup;
            while(Time.realtimeSinceStartup < start + time)
                yield return null;
        }
	}
}
