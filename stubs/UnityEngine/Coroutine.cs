// Stand-in for UnityEngine's coroutine and yield types: plain C# replacement, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class YieldInstruction { }

    /// <summary>Resumes the coroutine once this much scaled game time has passed.</summary>
    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float mSeconds;

        public WaitForSeconds(float seconds) { mSeconds = seconds; }
    }

    /// <summary>Resumes the coroutine after the frame's updates.</summary>
    public sealed class WaitForEndOfFrame : YieldInstruction { }

    /// <summary>
    /// Nothing in Step treats this yield specially, so the coroutine resumes on the next frame's
    /// pass after Update, as a yielded null does; in Unity it resumes after FixedUpdate.
    /// </summary>
    public sealed class WaitForFixedUpdate : YieldInstruction { }

    /// <summary>A yieldable wait that lasts while keepWaiting.</summary>
    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }

        public object Current { get { return null; } }

        public bool MoveNext() { return keepWaiting; }

        public void Reset() { }
    }

    /// <summary>Work that finishes later: a scene or resource load.</summary>
    public class AsyncOperation : YieldInstruction
    {
        internal bool mDone;
        internal float mProgress;

        public bool isDone { get { return mDone; } }

        public float progress { get { return mProgress; } }

        public int priority { get; set; }

        /// <summary>
        /// The shown engine stores this flag but never reads it, so a load finishes whatever its
        /// value; in Unity, false holds a scene load at 0.9 progress until the flag is set back to
        /// true.
        /// </summary>
        public bool allowSceneActivation { get; set; } = true;

        internal void Finish()
        {
            mProgress = 1f;
            mDone = true;
        }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal Object mAsset;

        public Object asset { get { return mAsset; } }
    }

    /// <summary>
    /// A running coroutine: a stack of nested enumerators, stepped by the engine each frame.
    /// </summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour mOwner;
        internal IEnumerator mRoutine;
        internal string mMethodName;
        internal string mInvoke;
        internal bool mDone;
        internal readonly Stack<IEnumerator> mStack = new Stack<IEnumerator>();
        internal int mLastFrame = -1;
        internal float mResumeTime = -1f;
        internal object mWaitFor;
        internal bool mEndOfFrame;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            mOwner = owner;
            mRoutine = routine;
            mMethodName = methodName;
            mStack.Push(routine);
        }

        internal void Stop()
        {
            mDone = true;
            mStack.Clear();
            if (mOwner != null)
                mOwner.mCoroutines.Remove(this);
        }

        bool Waiting(bool endOfFrame)
        {
            if (mEndOfFrame)
                return !endOfFrame;
            if (mResumeTime >= 0f && Time.time < mResumeTime)
                return true;
            Coroutine inner = mWaitFor as Coroutine;
            if (inner != null)
                return !inner.mDone;
            AsyncOperation op = mWaitFor as AsyncOperation;
            if (op != null)
                return !op.isDone;
            CustomYieldInstruction custom = mWaitFor as CustomYieldInstruction;
            if (custom != null)
                return custom.keepWaiting;
            return false;
        }

        /// <summary>Runs the coroutine until its next wait; a yielded IEnumerator runs nested.</summary>
        internal void Step(bool endOfFrame)
        {
            if (mDone || Waiting(endOfFrame))
                return;
            mEndOfFrame = false;
            mResumeTime = -1f;
            mWaitFor = null;
            mLastFrame = Time.frameCount;
            while (mStack.Count > 0)
            {
                IEnumerator top = mStack.Peek();
                bool moved;
                try
                {
                    moved = top.MoveNext();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (mDone)
                    return;
                if (!moved)
                {
                    mStack.Pop();
                    continue;
                }
                object y = top.Current;
                WaitForSeconds ws = y as WaitForSeconds;
                if (ws != null)
                {
                    mResumeTime = Time.time + ws.mSeconds;
                    return;
                }
                if (y is WaitForEndOfFrame)
                {
                    mEndOfFrame = true;
                    return;
                }
                if (y is Coroutine || y is AsyncOperation || y is CustomYieldInstruction)
                {
                    mWaitFor = y;
                    return;
                }
                IEnumerator nested = y as IEnumerator;
                if (nested != null)
                {
                    mStack.Push(nested);
                    continue;
                }
                return;
            }
            Stop();
        }
    }
}
