using System;
using System.Collections.Generic;

namespace jalriNor.FSM
{

    /// <summary>
    /// FSM machine.
    /// The target of this state machine.
    /// The enumerated states this machine uses.
    /// The FSMState of the current state.
    /// The FSMState of the last state.
    /// </summary>
    /// <exception cref="ArgumentException">If the TEnum type is not an enumeration.</exception>
    public class FSMMachine<TTarget,TEnum> where TEnum : struct, IComparable, IFormattable, IConvertible
    {
        /// <summary>
        /// Synchronous machine: states' Enter and Exit are called directly, with no queueing.
        /// </summary>
        protected TTarget target;
        protected List<FSMState<TTarget,TEnum> > states;
        protected FSMState<TTarget,TEnum> currentState;
        protected FSMState<TTarget,TEnum> lastState;

        public FSMMachine()
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }
            Init ();
        }

        public FSMMachine( TTarget target )
        {
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }
            this.target = target;
            Init ();
        }


        protected virtual void Init()
        {
            states = new List<FSMState<TTarget,TEnum>>();
        }

        public virtual FSMState<TTarget, TEnum> Current {
            get {
                return this.currentState;
            }
            set {
                this.currentState = value;
            }
        }

        public virtual TEnum CurrentEnum
        {
            get
            {
                return currentState==null ? default(TEnum) : currentState.enumValue;
            }
        }

        public virtual FSMState<TTarget, TEnum> Last {
            get {
                return this.lastState;
            }
            set {
                this.lastState = value;
            }
        }
        /// <summary>
        /// Gets the enumerated value of the last state.
        /// </summary>
        /// <value>The last enum.</value>
        public virtual TEnum LastEnum
        {
            get
            {
                return lastState==null ? default(TEnum) : lastState.enumValue;
            }
        }
        /// <summary>
        /// Add new states to the state machine.
        /// </summary>
        /// <param name="newStates">States.</param>
        public virtual void AddState( params FSMState<TTarget,TEnum>[ ] newStates )
        {
            for (int i = 0; i <newStates.Length;i++)
            {
                AddState( newStates[i] );
            }
        }

        /// <summary>
        /// Add a new state to the state machine.
        /// </summary>
        /// <param name="state">State.</param>
        public virtual void AddState(FSMState<TTarget,TEnum> state)
        {
            if (!states.Contains (state))
            {
                states.Add(state);
            }
        }

        /// <summary>
        /// Remove a state from the machine.
        /// </summary>
        /// <param name="enumValue">Enum value.</param>
        public virtual void RemoveState( TEnum enumValue )
        {
            FSMState<TTarget,TEnum> state = FindState (enumValue);
            RemoveState (state);
        }

        /// <summary>
        /// Remove a state from the machine.
        /// </summary>
        /// <param name="state">State.</param>
        public virtual void RemoveState( FSMState<TTarget,TEnum> state )
        {
            states.Remove (state);
        }

        /// <summary>
        /// Find a state using its enumerated value.
        /// </summary>
        /// <returns>The state.</returns>
        /// <param name="enumValue">Enum value.</param>
        public virtual FSMState<TTarget, TEnum> FindState(TEnum enumValue)
        {
            for (int i = 0; i < states.Count; i++)
            {
                if (states[i].enumValue.Equals(enumValue))
                {
                    return states [i];
                }
            }
            return null;
        }
        /// <summary>
        /// Changes through a sequence of states, one after another.
        /// </summary>
        /// <param name="enumValues">Enumerated values.</param>
        public virtual void ChangeStateSeq( params TEnum[ ] enumValues  )
        {
            // enumValues must hold at least one value, or indexing throws; the rest of the
            // sequence runs only when the entered state invokes its finish listener.
            FSMState<TTarget, TEnum> state = FindState (enumValues[0]);
            if (state != null)
            {
                if (Current != null)
                {
                    Current.Exit(state,null,null);
                }
                // Last and Current are updated before Enter so the state sees itself as current
                // while entering.
                Last = Current;
                Current = state;
                state.Enter( Last,(theState)=>{
                    if (enumValues.Length>1){
                        // For example, (A, B, C) enters A, and A's finish listener calls
                        // ChangeStateSeq(B, C).
                        TEnum[] remain = new TEnum[enumValues.Length-1];
                        Array.Copy(enumValues, 1, remain, 0, remain.Length);
                        ChangeStateSeq(remain);
                    }
                },null);
            }
        }
        /// <summary>
        /// Changes to a new state.
        /// </summary>
        /// <param name="enumValue">A enumerated value.</param>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void ChangeState( TEnum enumValue, params object[ ] messageParams  )
            {
                FSMState<TTarget, TEnum> state = FindState (enumValue);

                if (state != null)
                {
                    if (Current != null)
                    {
                    Current.Exit(state,null,messageParams);
                    }
                    Last = Current;
                    Current = state;
                    state.Enter( Last,null,messageParams);
                }
            }

        /// <summary>
        /// Enters a temporary state without making it Current; the paused Current resumes only when
        /// the temporary state calls its finish listener.
        /// </summary>
        public virtual void TempState( TEnum enumValue, params object[ ] messageParams  )
        {
            FSMState<TTarget, TEnum> state = FindState (enumValue);
            
            if (state != null)
            {
                if (Current != null)
                {
                    Current.Pause();
                }
                state.Enter( Current,(theState)=>{
                  // 临时状态退出
                    if (Current != null)
                    {
                        Current.Continue();
                    } 
                },messageParams);
            }
        }


        /// <summary>
        /// Update the current state.
        /// </summary>
        public virtual void Update()
        {
            if (Current != null)
            {
                Current.Update ();
            }
        }
    }
}
