/*
 * A singleton that moves the screen between UI states stored by key. Next pushes forward to a new
 * state and Last pops back. Each transition calls the outgoing state's out step and the incoming
 * state's in step, passing along the caller's callbacks and messages. The incoming state may
 * record the state it replaced, which is how Escape walks back. Requests are dropped while
 * IsLocked is true, or while a state reports itself unavailable during its own transition.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

namespace jalriNor.UI
{
    /// <summary>
    /// Abstract UIManager.
    /// </summary>
    /// <typeparam name='T'>
    /// The 1st type parameter.
    /// </typeparam>
    public abstract class AbsUIManager<T> : SingletonScript<T>, IUIManager where T : AbsUIManager<T>
    {
        /// <summary>
        /// When true, every Next and Last overload returns at once; a transition that has already
        /// started keeps running.
        /// </summary>
        protected bool isLocked;

        /// <summary>
        /// Current state.
        /// </summary>
        protected IUIState currentState;

        /// <summary>
        /// Dictionary of initialized ui states.
        /// </summary>
        protected Dictionary<string, IUIState> uiStates;

        public virtual bool IsLocked
        {
            get
            {
                return isLocked;
            }

            set
            {
                isLocked = value;
            }
        }

        public virtual IUIState CurrentState
        {
            get
            {
                return currentState;
            }

            set
            {
                currentState = value;
            }
        }

        public virtual string CurrentStateKey
        {
            get
            {
                // Needs a current state, because currentState is null until the first transition.
                return currentState.Key();
            }
        }

        public override void Awake()
        {
            base.Awake();
            // Init runs after the base Awake. uiStates is not created in this class, so it has to
            // be assigned before any lookup by key.
            Init();
        }

        public virtual void Update()
        {
            if (Input.GetKeyUp(KeyCode.Escape))
            {
                // The cast selects the string overload, where a null key means returning to the
                // current state's LastState.
                Last((string)null);
            }
        }

        public virtual IUIState GetState(string key)
        {
            IUIState state = null;
            
            // A null, empty or unknown key all give null.
            if (string.IsNullOrEmpty(key))
            {
                return state;
            }

            uiStates.TryGetValue(key, out state);

            return state;
        }
        
        /// <summary>
        /// Next the specified key.
        /// </summary>
        /// <param name='key'>
        /// Key.
        /// </param>
        public virtual void Next(string key, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            IUIState uiState = null;

            // An unknown key does nothing. The key must not be null, because Dictionary rejects
            // null keys. This overload always runs in parallel mode with no callbacks.
            if (uiStates.TryGetValue(key, out uiState))
            {
                this.Next(uiState, null, null, null, null, true, messages);
            }
        }

        public virtual void Next(
            string key, System.Action onLastStart,
            System.Action onLastFinish, System.Action onStart, System.Action onFinish,
            bool isParallel, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            IUIState uiState = null;

            if (uiStates.TryGetValue(key, out uiState))
            {
                this.Next(uiState, onLastStart, onLastFinish, onStart, onFinish, isParallel, messages);
            }
        }

        /// <summary>
        /// Next the specified uiState.
        /// </summary>
        /// <param name='uiState'>
        /// User interface state.
        /// </param>
        public virtual void Next(
            IUIState uiState, System.Action onLastStart = null,
            System.Action onLastFinish = null, System.Action onStart = null, System.Action onFinish = null,
            bool isParallel = true, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            // A transition starts only when the target is a different, available state and the
            // current state is either absent or available. States mark themselves unavailable
            // while transitioning, so requests made during a transition are dropped rather than
            // queued.
            if (this.currentState != uiState && (this.currentState == null || this.currentState.IsAvailable)
                && uiState != null && uiState.IsAvailable)
            {
                // Sequential mode: the current state moves out first. CurrentState changes, and
                // the new state moves in, only inside the out step's finish callback, so with
                // coroutine states CurrentState keeps naming the old state until the out step
                // ends.
                if (!isParallel)
                {
                    if (currentState != null)
                    {
                        // onLastFinish runs before the swap, so it still sees the old
                        // CurrentState.
                        currentState.PushOut(uiState, onLastStart, () => {
                            if (onLastFinish != null)
                            {
                                onLastFinish();
                            }
                            if (uiState != null)
                            {
                                IUIState lastState = CurrentState;
                                CurrentState = uiState;
                                // The replaced state is passed in so the new state can record it
                                // as LastState for Escape and Last().
                                uiState.PushIn(lastState, onStart, onFinish, messages);
                            }
                        }, messages);
                    }
                    else if (uiState != null)
                    {
                        // With nothing to leave, null is passed, so the incoming state records no
                        // previous state.
                        AbsUIState lastState = null;
                        CurrentState = uiState;
                        uiState.PushIn(lastState, onStart, onFinish, messages);
                    }
                }
                else
                {
                    // Parallel mode: the out and in steps start back to back and CurrentState
                    // changes at once. With coroutine states both run together, and onLastFinish
                    // goes directly to the outgoing state.
                    if (CurrentState != null)
                    {CurrentState.PushOut(uiState, onLastStart, onLastFinish, messages);}
                    if (uiState != null)
                    {
                        IUIState lastState = CurrentState;
                        CurrentState = uiState;
                        uiState.PushIn(lastState, onStart, onFinish, messages);
                    }
                }
            }
        }

        /// <summary>
        /// Next the specified key.
        /// </summary>
        /// <param name='key'>
        /// Key.
        /// </param>
        public virtual void Last(string key = null, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            // An empty key means going back: pop to the current state's recorded LastState if
            // there is one, otherwise do nothing.
            if (string.IsNullOrEmpty(key))
            {
                if (CurrentState != null && CurrentState.LastState != null)
                {
                    this.Last(CurrentState.LastState, null, null, null, null, true, messages);
                }
            }
            else
            {
                IUIState uiState = null;

                if (uiStates.TryGetValue(key, out uiState))
                {
                    this.Last(uiState, null, null, null, null, true, messages);
                }
            }
        }

        public virtual void Last(
            string key, System.Action onLastStart,
            System.Action onLastFinish, System.Action onStart, System.Action onFinish,
            bool isParallel, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            IUIState uiState = null;

            // Here a null key is not read as going back; it goes straight to the lookup, which
            // rejects null.
            if (uiStates.TryGetValue(key, out uiState))
            {
                this.Last(uiState, onLastStart, onLastFinish, onStart, onFinish, isParallel, messages);
            }
        }

        /// <summary>
        /// Last the specified uiState.
        /// </summary>
        /// <param name='uiState'>
        /// User interface state.
        /// </param>
        public virtual void Last(
            IUIState uiState, System.Action onLastStart = null,
            System.Action onLastFinish = null, System.Action onStart = null, System.Action onFinish = null,
            bool isParallel = true, params object[] messages)
        {
            if (IsLocked)
            {
                return;
            }

            // Same guard and the same two modes as Next, but using PopOut and PopIn, so subclasses
            // can run different transitions for going back.
            if (this.CurrentState != uiState && (this.CurrentState == null || this.CurrentState.IsAvailable)
                && uiState != null && uiState.IsAvailable)
            {
                if (!isParallel)
                {
                    if (CurrentState != null)
                    {
                        CurrentState.PopOut(uiState, onLastStart, () => {
                            if (onLastFinish != null)
                            {
                                onLastFinish();
                            }
                            if (uiState != null)
                            {
                                // The outgoing state becomes PopIn's argument, and the incoming
                                // state may record it as its LastState.
                                IUIState lastState = CurrentState;
                                CurrentState = uiState;
                                uiState.PopIn(lastState, onStart, onFinish, messages);
                            }
                        }, messages);
                    }
                    else if (uiState != null)
                    {
                        IUIState lastState = null;
                        CurrentState = uiState;
                        uiState.PopIn(lastState, onStart, onFinish, messages);
                    }
                }
                else
                {
                    if (CurrentState != null)
                    {
                        CurrentState.PopOut(uiState, onLastStart, onLastFinish, messages);
                    }
                    if (uiState != null)
                    {
                        IUIState lastState = CurrentState;
                        CurrentState = uiState;
                        uiState.PopIn(lastState, onStart, onFinish, messages);
                    }
                }
            }
        }

        /// <summary>
        /// Subclass hook run from Awake, before the first Update can forward Escape to Last.
        /// </summary>
        public abstract void Init();
    }
}
