/*
 * Runs work off the main thread and hands results and continuations back to Unity's main thread.
 * Background code posts into three static queues: callback results, actions and Unity coroutines.
 * Each queue is locked on itself, and Update drains them on the main thread. The Run overloads
 * start a new Thread for each call and queue the result together with its callback.
 * StartThreadCoroutine steps an enumerator on the thread pool. When the enumerator yields
 * GotoBackgroundThread or GotoMainThread, its following steps move to that thread. Any other
 * yielded value is handed to a Unity coroutine. Awake must run first so the main-thread id is
 * known.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Threading;
using jalriNor.Unity;
using jalriNor.Devs;
using Logger = jalriNor.Devs.Logger;

/// <summary>
/// 多线程线程回调
/// </summary>
public abstract class RunInThread {
	/// <summary>
	/// 子线程运行方法
	/// </summary>
	public abstract object Run();
}
/// <summary>
/// Adapts a Func&lt;T&gt; to RunInThread, returning its result boxed as object.
/// </summary>
public class FuncRunInThread<T> : RunInThread {
	private Func<T> func;
	public FuncRunInThread(Func<T> func) {
		this.func = func;
	}
	public override object Run() {
		return func();
	}
}
/// <summary>
/// 多线程线程回调
/// </summary>
public abstract class ThreadCallback {
	/// <summary>
	/// 回调方法
	/// </summary>
	/// <param name="obj">Object.</param>
	public abstract void Callback(object obj);
}
/// <summary>
/// 回调结果
/// </summary>
public class CallbackResult {
	public ThreadCallback threadCallback;
	public object result;
	public CallbackResult(ThreadCallback threadCallback, object result) {
		this.threadCallback = threadCallback;
		this.result = result;
	}
}
/// <summary>
/// 多线程线程回调
/// </summary>
public class ActionCallback<T> : ThreadCallback {
	public Action<T> action;
	public ActionCallback(Action<T> action) {
		this.action = action;
	}
	public override void Callback(object obj) {
		// A null result unboxed to a value-type T throws here, and RunCallbacks catches and logs
		// it.
		action((T)obj);
	}
}
/// <summary>
/// 多线程协程
/// </summary>
public class ThreadHandler : SingletonScript<ThreadHandler> {
	/// <summary>
	/// Static queues, shared by every caller; producers and the Update consumer lock the queue
	/// object itself.
	/// </summary>
	private static Queue<CallbackResult> sCallbackResults = new Queue<CallbackResult>();
    private static Queue<Action> sActions = new Queue<Action>();
    private static Queue<IEnumerator> sUnityCoroutines = new Queue<IEnumerator>();
	/// <summary>
	/// Ids
	/// </summary>
	private static int sMainThreadId;

	#region MonoBehaviour
	public override void Awake() {
		base.Awake();
		// Awake runs on Unity's main thread, so this id lets GotoThread tell whether a step is
		// already there. Before Awake it is 0.
		sMainThreadId = Thread.CurrentThread.ManagedThreadId;
	}

	void Update() {
        // A new RunCallbacks coroutine starts on each frame where results are pending. Each
        // running one invokes one callback per frame until the queue is empty.
        if(sCallbackResults != null && sCallbackResults.Count > 0)
		    StartCoroutine(RunCallbacks());
        if(sActions != null && sActions.Count > 0) {
            // At most one queued action and one coroutine are taken per frame; the dequeue here is
            // locked against the producer's lock.
            Action action;
            lock(sActions) {
                action = sActions.Dequeue();
            }
            action();
        }
        if(sUnityCoroutines != null && sUnityCoroutines.Count > 0) {
            IEnumerator coroutine;
            lock(sUnityCoroutines) {
                coroutine = sUnityCoroutines.Dequeue();
            }
            StartCoroutine(coroutine);
        }
	}

	private IEnumerator RunCallbacks() {
        // The dequeue and the callback both run under the lock. While a callback runs, background
        // threads calling Enqueue block.
        while(ThreadHandler.sCallbackResults != null && ThreadHandler.sCallbackResults.Count > 0) {
            lock(sCallbackResults) {
                try {
                    CallbackResult callbackResult = ThreadHandler.sCallbackResults.Dequeue();
                    ThreadCallback threadCallback = callbackResult.threadCallback;
                    threadCallback.Callback(callbackResult.result);
                }
                catch(Exception e) {
                    Logger.E("ThreadHandler:" + e);
                }
            }
            // Yielding 0 waits one frame before the next callback.
            yield return 0;
        }
	}

    private void Enqueue(ThreadCallback callback, object result) {
        lock(ThreadHandler.sCallbackResults) {
            ThreadHandler.sCallbackResults.Enqueue(new CallbackResult(callback, result));
        }
    }

    private CallbackResult Dequeue() {
        lock(ThreadHandler.sCallbackResults) {
            return ThreadHandler.sCallbackResults.Dequeue();
        }
    }
    #endregion

    /// <summary>
    /// 多线程回调
    /// </summary>
    public void Run(RunInThread runInThread, ThreadCallback callback) {
        // Each call creates a new thread. Its result reaches the callback only through the queue,
        // so the callback runs later on the main thread.
        Thread thread = new Thread(() => {
            object result = runInThread.Run();
            this.Enqueue(callback, result);
        });
        thread.Start();
    }

	/// <summary>
	/// 多线程回调
	/// </summary>
	public void Run(Action runInThread) {
		// The Action is wrapped as a Func<int> that returns 0. It ends up in the two-argument
		// overload with a null callback, so nothing is queued afterwards.
		Run(() => {
			runInThread();
			return 0;
		});
	}
	/// <summary>
	/// 多线程回调
	/// </summary>
	public void Run<T>(Func<T> runInThread) {
		Run(runInThread, null);
	}
	/// <summary>
	/// 多线程回调
	/// </summary>
	public void Run<T>(Func<T> runInThread, Action<T> callback) {
		Thread thread = new Thread(() => {
			object result = null;
				// If the function throws, the exception is logged and result stays null. The
				// callback is still queued and receives null.
				try {
				result = new FuncRunInThread<T>(runInThread).Run();
				}
				catch (Exception e) {
					Logger.E("ThreadHandler:" + e);
				}
			try {
				// With no callback, the result is discarded rather than queued.
				if (callback != null)
					this.Enqueue(new ActionCallback<T>(callback), result);
			}
			catch (Exception e) {
				Logger.E("ThreadHandler:" + e);
			}
		});
		thread.Start();
	}

	/// <summary>
	/// 开始执行线程协程
	/// </summary>
	/// <returns>The thread coroutine.</returns>
	public void StartThreadCoroutine(IEnumerator coroutine) {
		// The first step of a thread coroutine runs on a pool thread, not on the calling thread.
		ThreadPool.QueueUserWorkItem((_) => MoveNext(coroutine));
	}

	/// <summary>
	/// 依次查找协程的方法,递归执行
	/// </summary>
	/// <param name="coroutine">Coroutine.</param>
	private static void MoveNext(IEnumerator coroutine) {
        Logger.D("CurrentId:" + Thread.CurrentThread.ManagedThreadId);
		if (coroutine.MoveNext()) {
			// The continuation steps the same enumerator again. When a switch later reports the
			// end, this extra MoveNext on the finished iterator returns false and the chain stops.
			CheckType(coroutine, () => MoveNext(coroutine));
		}
	}

	/// <summary>
	/// 检测协程类型
	/// </summary>
	/// <param name="coroutine">Coroutine.</param>
	/// <param name="onFinish">前一步执行完之后的回调</param>
	private static void CheckType(IEnumerator coroutine, Action onFinish) {
		object yieldObject = coroutine.Current;
        Logger.D(yieldObject + ":" + Thread.CurrentThread.ManagedThreadId);
		// 切换线程
		if (yieldObject is AbsGotoThread) {
			AbsGotoThread gotoThread = (AbsGotoThread)yieldObject;
			gotoThread.GotoThread(coroutine, onFinish);
		}
		// Unity协程结束返回
		else {
            // Any other yield (a YieldInstruction, null, a number, an enumerator) is run by a
            // coroutine on the main thread; afterwards the rest continues on the main thread.
            lock(sUnityCoroutines) {
                // This runs on pool threads, so the enqueue is locked against Update's dequeue.
                sUnityCoroutines.Enqueue(ReturnUnityCoroutine(coroutine, onFinish));
            }
        }
	}

    private static IEnumerator ReturnUnityCoroutine(IEnumerator coroutine, Action onFinish) {
        // Unity waits on the yielded value, such as WaitForSeconds or null for one frame. The
        // enumerator is then stepped again on the main thread and its next value is dispatched.
        yield return coroutine.Current;
        if (coroutine.MoveNext()) {
            try {
                CheckType(coroutine, onFinish);
            }
            catch (Exception e) {
                Logger.E(e);
            }
        }
        else {
            onFinish();
        }
    }

    /// <summary>
    /// Marker base for values that a thread coroutine yields to control where it runs.
    /// </summary>
    public abstract class AbsThreadCoroutineState {}

    /// <summary>
    /// 线程协程核心方法，切换线程封装
    /// </summary>
    public abstract class AbsGotoThread : AbsThreadCoroutineState {
        /// <summary>
        /// 超时时间,10秒超时
        /// </summary>
        public const int DEFAULT_TIMEOUT_MS = 10000;
        public int timeoutMs;
        public abstract void GotoThread(IEnumerator coroutine, Action onFinish);
    }
    public class GotoBackgroundThread : AbsGotoThread {
        public GotoBackgroundThread(int timeout = DEFAULT_TIMEOUT_MS) {
            this.timeoutMs = timeout;
        }

        public override void GotoThread(IEnumerator coroutine, Action onFinish) {
            // Already on a background thread, the next step runs inline on the same thread. Coming
            // from the main thread, it is queued to the pool.
            if (Thread.CurrentThread.ManagedThreadId != sMainThreadId) {
                // 从后台线程到后台线程
                if (coroutine.MoveNext()) {
                    CheckType(coroutine, onFinish);
                }
                else {
                    onFinish();
                }
            }
            else {
                // 从主线程到后台线程
                ThreadPool.QueueUserWorkItem(state => {
                    if (coroutine.MoveNext()) {
                        CheckType(coroutine, onFinish);
                    }
                    else {
                        onFinish();
                    }
                });
            }
        }
    }
    public class GotoMainThread : AbsGotoThread {
        public GotoMainThread(int timeout = DEFAULT_TIMEOUT_MS) {
            this.timeoutMs = timeout;
        }
        public override void GotoThread(IEnumerator coroutine, Action onFinish) {
            if (Thread.CurrentThread.ManagedThreadId != sMainThreadId) {
                // 从后台线程到主线程
                lock(ThreadHandler.sActions) {
                    // The continuation runs from Update, which takes at most one queued action per
                    // frame.
                    ThreadHandler.sActions.Enqueue(() => {
                        if (coroutine.MoveNext()) {
                            CheckType(coroutine, () => onFinish());
                        }
                        else {
                            onFinish();
                        }
                    });
                }
            }
            else {
                // 从主线程到主线程
                if (coroutine.MoveNext()) {
                    CheckType(coroutine, onFinish);
                }
                else {
                    onFinish();
                }
            }
        }
    }
}
