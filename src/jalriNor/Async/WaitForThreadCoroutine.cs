/*
 * Custom wait that runs an action on a new thread and yields one frame at a time until that thread
 * has finished.
 */
using System.Collections;
using System;
using System.Threading;

namespace jalriNor.Async {
	public class WaitForThreadCoroutine : AbsCustomCoroutine
    {
        private Action actionInThread;

        public WaitForThreadCoroutine(Action actionInThread)
        {
            this.actionInThread = actionInThread;
        }

        public override IEnumerator CoroutineMethod() {
            bool runSuccess = false;
            Thread thread = new Thread(() => {
                try
                {
                    actionInThread();
                }
                catch (Exception e)
                {
                    Devs.Logger.E("ThreadHandler:" + e);
                }
                // The flag is set even when the action threw, so the wait ends either way; the
                // exception is only logged.
                runSuccess = true;
            });
            thread.Start();
            while(!runSuccess) {
                yield return null;
            }
        }
    }
}
