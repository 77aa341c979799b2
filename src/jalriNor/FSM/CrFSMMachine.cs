/*
 * Coroutine-driven state machine: callers queue changes and interrupts, and MainLoop, an
 * enumerator stepped by an outside driver, carries them out one pass at a time. Each pass handles
 * at most one interrupt, which pauses the active state, runs the interrupt's enter and exit, then
 * continues the paused state. It then handles one change: exit the current state, switch, enter
 * the new one. Last comes Update on the current state if nothing is pending. Values the state
 * coroutines yield are passed up, except the CrFSMUtils.CR_SKIP marker, which is swallowed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Devs;

namespace jalriNor.FSM
{
    /// <summary>
    /// FSM
    /// The target of this state machine.
    /// The enumerated states this machine uses.
    /// The FSMState of the current state.
    /// The FSMState of the last state.
    /// </summary>
    /// <exception cref="ArgumentException">If the TEnum type is not an enumeration.</exception>
    public class CrFSMMachine<TTarget,TEnum>
    {
        /// <summary>
        /// Set only by the one-argument constructor in this class; otherwise it keeps its default.
        /// </summary>
        protected TTarget target;
        protected List<CrFSMState<TTarget,TEnum> > states;
        protected CrFSMState<TTarget,TEnum> currentState;
        protected CrFSMState<TTarget,TEnum> lastState;

        /// <summary>
        /// The state a change is moving to, taken from waitForChangeStates and cleared once its
        /// enter ends; while set, interrupts pause and continue it instead of Current.
        /// </summary>
        public CrFSMState<TTarget, TEnum> changingState;
        /// <summary>
        /// The interrupt being run; while non-null, CanInterrupt is true and changes and updates
        /// wait.
        /// </summary>
        public CrFSMState<TTarget, TEnum> interruptingState;
        /// <summary>
        /// Checked at the top of each pass; setting it false ends the loop after the pass in
        /// progress.
        /// </summary>
        public bool running = true;

        public Queue<CrFSMState<TTarget,TEnum> > waitForChangeStates = new Queue<CrFSMState<TTarget, TEnum> >();
        public Queue<CrFSMState<TTarget,TEnum> > waitForInterruptStates = new Queue<CrFSMState<TTarget, TEnum> >();

        /// <summary>
        /// Set when a coroutine yields CR_SKIP in this pass; the pass then ends without yielding
        /// null.
        /// </summary>
        private bool skip;

        public CrFSMMachine()
        {
            // TEnum has no enum constraint, so the check happens at run time and a non-enum type
            // fails construction with ArgumentException.
            if (!typeof(TEnum).IsEnum)
            {
                throw new ArgumentException("TEnum must be an enumerated type");
            }
            Init ();
        }

        public CrFSMMachine( TTarget target )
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
            states = new List<CrFSMState<TTarget,TEnum>>();
        }

        public virtual CrFSMState<TTarget, TEnum> Current {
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
                // With no current state this returns the enum's zero value, which cannot be told
                // apart from a real state whose value is zero.
                return currentState==null ? default(TEnum) : currentState.enumValue;
            }
        }

        public virtual CrFSMState<TTarget, TEnum> Last {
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
        public virtual void AddState( params CrFSMState<TTarget,TEnum>[ ] newStates )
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
        public virtual void AddState(CrFSMState<TTarget,TEnum> state)
        {
            // Contains uses Equals, which CrFSMState leaves as reference equality: two state
            // objects with the same enum value can both be added, and FindState returns the first.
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
            // If no state matches, state is null and the removal changes nothing.
            CrFSMState<TTarget,TEnum> state = FindState (enumValue);
            RemoveState (state);
        }

        /// <summary>
        /// Remove a state from the machine.
        /// </summary>
        /// <param name="state">State.</param>
        public virtual void RemoveState( CrFSMState<TTarget,TEnum> state )
        {
            states.Remove (state);
        }

        /// <summary>
        /// Find a state using its enumerated value.
        /// </summary>
        /// <returns>The state.</returns>
        /// <param name="enumValue">Enum value.</param>
        public virtual CrFSMState<TTarget, TEnum> FindState(TEnum enumValue)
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
        /// Changes to a new state.
        /// </summary>
        /// <param name="enumValue">A enumerated value.</param>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void ChangeState( TEnum enumValue, params object[ ] messageParams )
        {
            CrFSMState<TTarget, TEnum> state = FindState (enumValue);

            if (state != null)
            {
                // The condition reduces to CanChangeDuplicate() || !Contains(state): by default a
                // state asked for twice is changed to twice; a subclass returning false drops a
                // request already waiting.
                if (CanChangeDuplicate() || (!CanChangeDuplicate()&& !waitForChangeStates.Contains(state))){
                    // 中断当前进程
                    waitForChangeStates.Enqueue(state);
                    // The queue holds the state object itself, so if it is queued twice the second
                    // SetMessage overwrites the first and both changes see the latest parameters.
                    state.SetMessage(messageParams);

                    // Assigning to EnterCr builds a fresh Enter enumerator whatever the value, so
                    // the enter starts from the top.
                    state.EnterCr = null;
                }
            }
            // Runs even when enumValue matched no state, restarting the current state's exit.
            if (Current != null)
            {
                Current.ExitCr = null;
            }
        }

        /// <summary>
        /// Queues several changes in order without messages, so each state keeps its last
        /// messageParams; the current state's exit is not restarted here.
        /// </summary>
        public virtual void ChangeState( params TEnum[] enumValues )
        {
            for (int i=0;i<enumValues.Length;i++){
                var enumValue = enumValues[i];
                CrFSMState<TTarget, TEnum> state = FindState (enumValue);

                if (state != null)
                {
                    if (CanChangeDuplicate() || (!CanChangeDuplicate()&& !waitForChangeStates.Contains(state))){
                        // 中断当前进程
                        waitForChangeStates.Enqueue(state);

                        state.EnterCr = null;
                    }
                }
            }
        }

        /// <summary>
        /// Interrupts the state.
        /// </summary>
        /// <param name="enumValue">Enum value.</param>
        /// <param name="messageParams">Message parameters.</param>
        public virtual void InterruptState( TEnum enumValue, params object[ ] messageParams )
        {

            CrFSMState<TTarget, TEnum> state = FindState (enumValue);

            if (state != null)
            {
                // Same duplicate rule as ChangeState; enter and exit are both restarted because
                // the interrupt phase runs them in that order.
                if (CanInterruptDuplicate() || (!CanInterruptDuplicate()&&!waitForInterruptStates.Contains(state))){
                    waitForInterruptStates.Enqueue(state);
                    state.SetMessage(messageParams);

                    state.EnterCr = null;
                    state.ExitCr = null;
                }
            }

            // 当前正在中断状态
            if (changingState != null)
            {
                // 中断转化过程
                changingState.PauseCr = null;
                // Fresh enumerators let the interrupt phase pause and later continue the changing
                // state from the start of each.
                changingState.ContinueCr = null;
            }
        }

        /// <summary>
        /// Determines whether this instance can change.
        /// </summary>
        /// <returns><c>true</c> if this instance can change; otherwise, <c>false</c>.</returns>
        public virtual bool CanChange()
        {
            // A change is pending when one is in progress or queued, and it waits whenever an
            // interrupt is pending or running.
            return (changingState != null || waitForChangeStates.Count>0) && !CanInterrupt();
        }

        public virtual bool CanChangeDuplicate()
        {
            return true;
        }

        public virtual bool CanInterrupt()
        {
            return waitForInterruptStates.Count>0 || interruptingState!=null;
        }

        public virtual bool CanInterruptDuplicate()
        {
            return true;
        }

        public virtual bool CanUpdate(){
            // In a pass where a change finishes and nothing else is queued, the new state updates
            // in that same pass.
            return Current!=null && !CanChange() && !CanInterrupt() ;
        }

        public virtual IEnumerator MainLoop()
        {
            while (running) {

                skip = false;

                #region Interrupt

                // 检查当前是否有状态正在中断
                
                if (CanInterrupt()){

                    // When no interrupt is running, CanInterrupt implies a queued one, so Dequeue
                    // cannot throw; a running interrupt is kept, not replaced.
                    if (interruptingState==null )
                        interruptingState = waitForInterruptStates.Dequeue();

                    if (interruptingState!=null)
                    {
                        // 触发中断状态转态
                        if (changingState!=null) {
                            changingState.next = interruptingState;
                            // interruptingState stays set through this phase, so CanInterrupt
                            // holds and each loop here runs its coroutine to the end; a CR_SKIP
                            // value is not yielded and the loop steps again at once.
                            while (changingState.PauseCr.MoveNext() && CanInterrupt()) {
                                var cur=changingState.PauseCr.Current;
                                if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                    yield return cur;
                                else
                                    skip=true;
                            }
                            
                            // The assignment builds a fresh Pause enumerator for the next
                            // interrupt.
                            changingState.PauseCr = null;   
                        } else {
                            // With neither a change nor a current state, nothing is paused, but
                            // the interrupt still runs its enter and exit.
                            if (Current!=null) {
                                Current.next = interruptingState;
                                while (Current.PauseCr.MoveNext() && CanInterrupt()) {
                                    var cur=Current.PauseCr.Current;
                                    if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                        yield return cur;
                                    else
                                        skip=true;
                                }
                                Current.PauseCr = null;   
                            }
                        }

                        // 触发中断状态进入
                        while (interruptingState.EnterCr.MoveNext() && CanInterrupt()) {
                            var cur=interruptingState.EnterCr.Current;
                            if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                yield return cur;
                            else
                                skip=true;
                        }
                        // Enter and exit are restarted after use, so the same state can interrupt
                        // again later.
                        interruptingState.EnterCr = null;
                        while (interruptingState.ExitCr.MoveNext() && CanInterrupt()) {
                            var cur=interruptingState.ExitCr.Current;
                            if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                yield return cur;
                            else
                                skip=true;
                        }
                        interruptingState.ExitCr = null;

                        // 中断状态正常结束后
                        // 触发继续状态
                        if (changingState!=null){
                            // The state continued is the one paused above: the changing state if
                            // there was one, otherwise Current.
                            while (changingState.ContinueCr.MoveNext() && CanInterrupt()) {
                                var cur=changingState.ContinueCr.Current;
                                if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                    yield return cur;
                                else
                                    skip=true;
                            }
                            changingState.ContinueCr = null;
                        } else {
                            if (Current!=null){
                                while (Current.ContinueCr.MoveNext() && CanInterrupt()) {
                                    var cur=Current.ContinueCr.Current;
                                    if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                        yield return cur;
                                    else
                                        skip=true;
                                }
                                Current.ContinueCr = null;
                            }
                        }
                        
                        // Clearing this ends the interrupt; any further queued interrupt is taken
                        // on the next pass.
                        interruptingState = null;
                    }
                }
                #endregion

                #region Change
                // 检查当前是否有状态正在转换
                if (CanChange()) {
                    // A change stopped mid-exit by an interrupt keeps changingState, so it is
                    // picked up again here.
                    if (changingState==null)
                        changingState = waitForChangeStates.Dequeue();

                    if (changingState != null) {
                        // 退出当前状态
                        if (Current!=null){
                            Current.next = changingState;
                            // The exit stops as soon as an interrupt arrives, because CanChange
                            // turns false; it goes on after the interrupt, as the change is kept.
                            while (Current.ExitCr.MoveNext() && CanChange()) {
                                var cur=Current.ExitCr.Current;
                                if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                    yield return cur;
                                else
                                    skip=true;
                                
                            }
                        }

                        // 在进入新状态中 可能changeState中的中断到强制退出
                        if (CanChange()) {
                            // From here the switch is committed: the exit is restarted for later
                            // use, and Last and previous record the state left, null on the first
                            // change.
                            if (Current!=null)
                                Current.ExitCr = null;
                            // 重定所有状态
                            Last = Current;
                            changingState.previous = Current;
                            Current = changingState;
                            // If an interrupt arrives during the enter, the loop stops but the
                            // switch still stands: the enter is restarted and changingState
                            // cleared, so it is not resumed.
                            while (Current.EnterCr.MoveNext() && CanChange()) {
                                var cur=Current.EnterCr.Current;
                                if (!CrFSMUtils.CR_SKIP.Equals(cur))
                                    yield return cur;
                                else
                                    skip=true;
                            }
                            Current.EnterCr = null;
                            changingState = null;
                        }
                    }
                }
                #endregion
                
                // 在所有状态都停止之后再予执行update操作
                if (CanUpdate())
                    Current.Update();
                
                // A pass that saw CR_SKIP goes straight into the next one; otherwise the loop
                // waits one step of its driver.
                if (!skip)
                    yield return null;
                
     
            }
        }

    }
}
