/*
 * Wraps an enumerator so it can be paused, resumed and stopped while it runs as a coroutine on
 * Handler's instance. When it ends, it raises onFinish and tells whether Stop ended it. It is also
 * an AbsCustomCoroutine: another wrapper can yield it, and CoroutineMethod then runs the same
 * wrapper inline.
 */
using System.Collections;

namespace jalriNor.Async {
    public class CoroutineStoppable : AbsCustomCoroutine {
        /// <summary>
        /// The manual argument is true when Stop ended the run and false when the enumerator
        /// completed.
        /// </summary>
        public delegate void OnFinish(bool manual);

        private OnFinish onFinishHandlers;

        private IEnumerator coroutine;

        private bool isRunning;

        private bool isPaused;

        private bool isStopped;

        public CoroutineStoppable(IEnumerator coroutine, bool autoStart = true) {
            this.coroutine = coroutine;
            if(autoStart) {
                Start();
            }
        }

        public event OnFinish onFinish
        {
            add
            {
                // The lock keeps concurrent subscribes and unsubscribes from losing each other's
                // delegate combine.
                lock (this)
                {
                    this.onFinishHandlers += value;
                }
            }
            remove
            {
                lock (this)
                {
                    this.onFinishHandlers -= value;
                }
            }
        }

        public bool IsRunning {
            get {
                return isRunning;
            }
        }

        public bool IsPaused {
            get {
                return isPaused;
            }
        }

        public void Pause() {
            isPaused = true;
        }

        public void Continue() {
            isPaused = false;
        }

        public void Start() {
            // Calling Start again while running does nothing. After Stop or completion it restarts
            // on the same enumerator, which continues from where it stopped instead of starting
            // over.
            if(!isRunning) {
                isRunning = true;
                isStopped = false;
                Handler.Instance.StartCoroutine(CoroutineWrapper(coroutine));
            }
        }

        /// <summary>
        /// Only sets flags; the wrapper checks isStopped between steps and then finishes.
        /// </summary>
        public void Stop() {
            isStopped = true;
            isRunning = false;
        }

        private IEnumerator CoroutineWrapper(IEnumerator wrapper, bool nested = false) {
            if(wrapper != null)
                while(!isStopped && wrapper.MoveNext()) {
                    // The pause is checked after MoveNext. A step taken before pausing has its
                    // yielded value held back until Continue, checked once per frame.
                    while(isPaused && !isStopped) {
                        yield return 1;
                    }
                    object current = wrapper.Current;
                    if(current is AbsCustomCoroutine) {
                        AbsCustomCoroutine customCoroutine = (AbsCustomCoroutine) current;
                        IEnumerator subC = customCoroutine.CoroutineMethod();
                        // Nested custom waits are run inline through the same wrapper, so they
                        // also honour pause and stop; only the outer one ends the run.
                        IEnumerator enumerator = CoroutineWrapper(subC, true);
                        while(enumerator.MoveNext()) {
                            yield return enumerator.Current;
                        }
                    } else {
                        yield return current;
                    }
                }
            // Nested runs end silently, so only the outermost wrapper clears isRunning and fires
            // onFinish.
            if(nested)
                yield break;
            isRunning = false;
            if(onFinishHandlers != null)
                onFinishHandlers(isStopped);
            yield break;
        }

        public override IEnumerator CoroutineMethod() {
            var wrapper = CoroutineWrapper(coroutine);
            while(wrapper.MoveNext()) {
                yield return wrapper.Current;
            }
        }
    }
}
