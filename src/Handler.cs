/*
 * Singleton MonoBehaviour that runs main-thread work from Update. Each frame it calls every
 * registered update action, then drains a queue of one-off actions. It also drives coroutines:
 * custom waits (AbsCustomCoroutine) are expanded and run nested, enumerators can be run one after
 * another, and an action can be delayed by real or scaled seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Async;
using jalriNor.Unity;

public class Handler : SingletonScript<Handler> {
    private List<Action> updateActions = new List<Action>();
    private Queue<Action> mainThreadActions = new Queue<Action>();

    // Update is called once per frame
    void Update() {
        // Registered actions run once per frame, in the order they were added.
        for(int i = 0; i < updateActions.Count; ++i) {
            updateActions[i].Invoke();
        }
        // The queue is emptied completely each frame, including actions added during this loop;
        // null entries are dropped without running.
        while(mainThreadActions.Count > 0) {
            Action action = mainThreadActions.Dequeue();
            if(action != null) {
                action.Invoke();
            }
        }
    }

    public void AddUpdateAction(Action action) {
        // The Contains check keeps the same delegate (same target and method) from being
        // registered twice.
        if(!updateActions.Contains(action)) {
            updateActions.Add(action);
        }
    }

    public void RemoveUpdateAction(Action action) {
        if(updateActions.Contains(action)) {
            updateActions.Remove(action);
        }
    }

    public void StartCoroutineCustom(IEnumerator coroutine) {
        StartCoroutine(CoroutineCustomC(coroutine));
    }

    private IEnumerator CoroutineCustomC(IEnumerator coroutine) {
        while(coroutine.MoveNext()) {
            object nextYieldReturn = coroutine.Current;
            if(nextYieldReturn is AbsCustomCoroutine) {
                AbsCustomCoroutine customCoroutine = (AbsCustomCoroutine) nextYieldReturn;
                IEnumerator subC = customCoroutine.CoroutineMethod();
                // Yielding the nested enumerator makes Unity run the custom coroutine to its end
                // before the outer one resumes.
                yield return CoroutineCustomC(subC);
            } else {
                yield return nextYieldReturn;
            }
        }
    }

    public void HandleInMainThread(Action action) {
        this.mainThreadActions.Enqueue(action);
    }

    public void Handle(params IEnumerator[] coroutines) {
        StartCoroutine(HandleC(coroutines));
    }

    /// <summary>
    /// Each enumerator is stepped to its end before the next one starts. Yielded custom coroutine
    /// objects are passed to Unity as they are, without being expanded.
    /// </summary>
    private IEnumerator HandleC(params IEnumerator[] coroutines) {
        for(int i = 0; i < coroutines.Length; ++i) {
            IEnumerator coroutine = coroutines[i];
            while(coroutine.MoveNext()) {
                yield return coroutine.Current;
            }
        }
    }

    public void HandleDelay(Action action, float time, bool isRealTime = true) {
        StartCoroutine(HandleDelayC(action, time, isRealTime));
    }

    private IEnumerator HandleDelayC(Action action, float time, bool isRealTime = true) {
        // The real-time path ignores Time.timeScale, while WaitForSeconds uses scaled time and so
        // stalls while the game is paused with a scale of 0.
        if(isRealTime) {
            IEnumerator waitSeconds = null;
            waitSeconds = new WaitForRealSeconds(time).CoroutineMethod();
            while(waitSeconds != null && waitSeconds.MoveNext()) {
                yield return waitSeconds.Current;
            }
        } else {
            yield return new WaitForSeconds(time);
        }
        if(action != null) {
            // Exceptions from the action are logged, so the coroutine still ends normally.
            try {
                action.Invoke();
            }
            catch(Exception e) {
                Debug.LogException(e);
            }
        }
    }
}
