/*
 * Base for states of CrFSMMachine. A subclass supplies Enter, Exit, Pause and Continue as
 * coroutine methods plus a per-frame Update, and the machine steps the enumerators through the
 * matching Cr properties. Each property builds its enumerator on first read and keeps it, so a
 * coroutine stopped early resumes where it left off. Any assignment replaces it with a fresh one,
 * which is how the machine restarts a phase.
 */
using System;
using System.Collections;

namespace jalriNor.FSM
{

    /// <summary>
    /// FSM state.
    /// The machine this state belongs to.
    /// The target this state applies to.
    /// The enumerated value of this state.
    /// </summary>
    /// <param name="target">Target.</param>
    /// <param name="enumValue">Enum value.</param>
    /// <param name="machine">Machine.</param>
    public abstract class CrFSMState<TTarget,TEnum>
    {
        public CrFSMMachine<TTarget,TEnum> machine;
        public TTarget target;
        public TEnum enumValue;

        /// <summary>
        /// Set by the machine when this state becomes current: the state it replaced, null on the
        /// first change.
        /// </summary>
        public CrFSMState<TTarget, TEnum> previous;
        /// <summary>
        /// Set by the machine before this state exits or pauses: the state being changed or
        /// interrupted to.
        /// </summary>
        public CrFSMState<TTarget, TEnum> next;

        /// <summary>
        /// Latest arguments from SetMessage; a later request replaces them even if the earlier one
        /// has not run yet.
        /// </summary>
        public object[] messageParams;

        /// <summary>
        /// 持续循环
        /// </summary>
        protected IEnumerator enter;
        protected IEnumerator exit;
        protected IEnumerator pause;
        protected IEnumerator continu;

        protected abstract IEnumerator Enter();
        protected abstract IEnumerator Exit();
        protected abstract IEnumerator Pause();
        protected abstract IEnumerator Continue();

        public abstract void Update();

				/// <summary>
				/// Init is virtual and called here, so a subclass override runs before the
				/// subclass's own constructor body.
				/// </summary>
				public CrFSMState(TTarget target, TEnum enumValue,CrFSMMachine<TTarget,TEnum> machine)
        {
            Init (target,enumValue,machine);
        }

        public virtual IEnumerator EnterCr {
            get {
                if (enter==null){
                    enter = Enter();
                }
                
                return enter;
            }
            set {
                // value is ignored: assigning null, as the machine does, builds a fresh enumerator
                // rather than clearing it.
                enter = Enter ();
            }
        }
        public virtual IEnumerator ExitCr {
            get {
                if (exit==null){
                    exit = Exit();
                }

                return exit;
            }
            set {
                exit = Exit ();
            }
        }
        public virtual IEnumerator PauseCr {
            get {
                if (pause==null){
                    pause = Pause();
                }

                return pause;
            }
            set {
                pause = Pause ();
            }
        }
        public virtual IEnumerator ContinueCr {
            get {
                if (continu==null){
                    continu = Continue();
                }

                return continu;
            }
            set {
                continu = Continue ();
            }
        }

        protected virtual void Init(TTarget target, TEnum enumValue,CrFSMMachine<TTarget,TEnum> machine )
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }
            this.machine = machine;
            this.target = target;
            this.enumValue = enumValue;
        }

        /// <summary>
        /// Reset the coroutines for the enter, exit, pause and continue methods.
        /// </summary>
        public virtual void Reset()
        {
            // The next read of each property returns an enumerator at its start.
            EnterCr = null;
            ExitCr = null;
            PauseCr = null;
            ContinueCr = null;
        }

        public virtual void SetMessage(params object[] messageParams)
        {
            // With no arguments this stores an empty array.
            this.messageParams = messageParams;
        }
    }
}
