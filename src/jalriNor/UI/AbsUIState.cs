/*
 * Defines the UI states the UI manager moves between. The base class holds the availability flag
 * the manager checks before a transition and a link to the state to go back to. One variant runs
 * the subclass's transition synchronously inside the call. The other wraps the subclass's
 * coroutine, so the flag stays false across frames until the transition ends. Both call onStart
 * first and onFinish last, which lets the manager chain an out step into an in step in its
 * sequential mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.UI
{
    /// <summary>
    /// Abstract user interface state.
    /// </summary>
    public abstract class AbsUIState : IUIState
    {
        /// <summary>
        /// States start available. Each transition sets this false for its duration, and the
        /// manager ignores requests while the current or target state is unavailable.
        /// </summary>
        protected bool isAvailable = true;

        protected AbsUIState lastState;

        public virtual IUIState LastState
        {
            get
            {
                return lastState;
            }

            set
            {
                // Only an AbsUIState or null can be stored; any other IUIState makes the cast
                // throw.
                lastState = (AbsUIState)value;
            }
        }

        public virtual bool IsAvailable
        {
            get
            {
                return isAvailable;
            }

            set
            {
                isAvailable = value;
            }
        }

        public abstract void Prepare();

        public abstract string Key();

        public abstract void PushIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        public abstract void PushOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        public abstract void PopIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);

        public abstract void PopOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages);
    }

    /// <summary>
    /// Abstract normal user interface state.
    /// </summary>
    public abstract class AbsNormalUIState : AbsUIState
    {
        /// <summary>
        /// Runs the subclass's PushIn in place, so IsAvailable is false only during that call and
        /// onFinish has run by the time this returns.
        /// </summary>
        public override void PushIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            IsAvailable = false;

            // Records the previous state for going back, unless that state already points back
            // here. After pushing A then B, B.LastState is A; pushing A again from B leaves
            // A.LastState unchanged, so Escape does not bounce between the two.
            if (state != null && state.LastState != this)
            {
                LastState = state;
            }

            // Calls the two-argument abstract overload that subclasses implement.
            this.PushIn(state, messages);

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        /// <summary>
        /// In the manager's sequential mode, onFinish carries the swap and the next state's PushIn,
        /// so both happen inside this call.
        /// </summary>
        public override void PushOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            IsAvailable = false;

            this.PushOut(state, messages);

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public override void PopIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            IsAvailable = false;

            // Unlike PushIn, this leaves LastState unchanged, so the state being returned to keeps
            // its earlier back link.
            this.PopIn(state, messages);

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public override void PopOut(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            IsAvailable = false;

            this.PopOut(state, messages);

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public abstract void PushIn(IUIState state, params object[] messages);

        public abstract void PushOut(IUIState state, params object[] messages);

        public abstract void PopIn(IUIState state, params object[] messages);

        public abstract void PopOut(IUIState state, params object[] messages);
    }

    /// <summary>
    /// Abstract coroutine user interface state.
    /// </summary>
    public abstract class AbsCoroutineUIState : AbsUIState
    {
        public override void PushIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            // Returns at once. The transition runs as a coroutine started through
            // Handler.Instance, and onFinish fires only when that coroutine reaches its end.
            Handler.Instance.StartCoroutineCustom(
                PushInC(state, onStart, onFinish, messages));
        }

        protected virtual IEnumerator PushInC(IUIState state,
            System.Action onStart, System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            // Same back-link rule as the synchronous PushIn: record the previous state unless it
            // already points back here.
            if (state != null && state.LastState != this)
            {
                LastState = state;
            }

            // Stays false across every frame the routine yields, so the manager rejects new
            // transitions until it ends.
            IsAvailable = false;

            IEnumerator routine = PushIn(state, messages);
            // Steps the subclass's routine by hand and yields each value it produces, so whatever
            // runs this coroutine waits on those values as if they were yielded here.
            while (routine.MoveNext())
            {
                yield return routine.Current;
            }

            // Reached only after the routine's last step, so onFinish marks the true end of the
            // subclass's transition.
            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public override void PushOut(
            IUIState nextState, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            Handler.Instance.StartCoroutineCustom(
                PushOutC(nextState, onStart, onFinish, messages));
        }

        protected virtual IEnumerator PushOutC(IUIState nextState,
            System.Action onStart, System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            // Out steps never touch LastState; only the incoming side records the link.
            IsAvailable = false;

            IEnumerator routine = PushOut(nextState, messages);
            while (routine.MoveNext())
            {
                yield return routine.Current;
            }

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public override void PopIn(
            IUIState state, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            Handler.Instance.StartCoroutineCustom(
                PopInC(state, onStart, onFinish, messages));
        }

        protected virtual IEnumerator PopInC(IUIState state,
            System.Action onStart, System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            if (state != null && state.LastState != this)
            {
                // This coroutine PopIn records LastState the same way PushIn does, which the
                // synchronous PopIn does not.
                LastState = state;
            }

            IsAvailable = false;

            IEnumerator routine = PopIn(state, messages);
            while (routine.MoveNext())
            {
                yield return routine.Current;
            }

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        public override void PopOut(
            IUIState nextState, System.Action onStart,
            System.Action onFinish, params object[] messages)
        {
            Handler.Instance.StartCoroutineCustom(
                PopOutC(nextState, onStart, onFinish, messages));
        }

        protected virtual IEnumerator PopOutC(IUIState nextState,
            System.Action onStart, System.Action onFinish, params object[] messages)
        {
            if (onStart != null)
            {
                onStart();
            }

            IsAvailable = false;

            // Same stepping as PushInC. The manager's sequential mode continues only after this
            // loop ends and onFinish runs.
            IEnumerator routine = PopOut(nextState, messages);
            while (routine.MoveNext())
            {
                yield return routine.Current;
            }

            IsAvailable = true;

            if (onFinish != null)
            {
                onFinish();
            }
        }

        /// <summary>
        /// Subclasses write each transition as a coroutine and yield values to wait between its
        /// steps.
        /// </summary>
        public abstract IEnumerator PushIn(IUIState state, params object[] messages);

        public abstract IEnumerator PushOut(IUIState state, params object[] messages);

        public abstract IEnumerator PopIn(IUIState state, params object[] messages);

        public abstract IEnumerator PopOut(IUIState state, params object[] messages);
    }
}
