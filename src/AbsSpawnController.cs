/*
 * Base for spawned items driven by a coroutine state machine whose states are the values of the
 * enum TFSMEnum. State requests go to fsmMachine. Its states call back into the virtual
 * StateEnter, StateExit, StatePause, StateContinue and StateUpdate hooks, so a subclass reacts to
 * states by overriding those hooks. ResetState restarts the MainLoopC coroutine around a cleared
 * machine. The animation helpers wrap _animation and log errors instead of throwing them.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.FSM;

public abstract class AbsSpawnController<TFSMEnum> : AbsSpawnItem where TFSMEnum : struct, IConvertible
{
    public const byte GROUP_WALK = 0;
    public const byte GROUP_RUN = 1;
    public const byte GROUP_CAR = 2;
    public const byte GROUP_SNEAK = 3;
    public const byte GROUP_RUNSLOW = 4;

    public ControllerFSMMachine fsmMachine;


    #region Initialize

    protected AbsSpawnController()
    {

    }

    #endregion

    public virtual void InterruptState(TFSMEnum fsmEnum, params object[] messageParams)
    {
        fsmMachine.InterruptState(fsmEnum, messageParams);
    }

    public virtual void ChangeState(TFSMEnum fsmEnum, params object[] messageParams)
    {
        fsmMachine.ChangeState(fsmEnum, messageParams);
    }

    /// <summary>
    /// Drops everything pending before entering fsmEnum. The loop coroutine is stopped and the
    /// queued requests and in-progress interrupting and changing states are cleared. MainLoopC is
    /// then restarted with a fresh MainLoop enumerator, and the new state is requested last.
    /// </summary>
    public virtual void ResetState(TFSMEnum fsmEnum, params object[] messageParams)
    {
        // Stopping by name only affects coroutines started by name, which is why MainLoopC is
        // started with a string below.
        StopCoroutine("MainLoopC");
        fsmMachine.waitForChangeStates.Clear();
        fsmMachine.waitForInterruptStates.Clear();
        fsmMachine.interruptingState = null;
        fsmMachine.changingState = null;
        StartCoroutine("MainLoopC");
        fsmMachine.ChangeState(fsmEnum, messageParams);
    }

    /// <summary>
    /// Re-yields each value of the machine's MainLoop so that the loop can run as a named coroutine
    /// of this component.
    /// </summary>
    public virtual IEnumerator MainLoopC()
    {
        IEnumerator mainLoop = fsmMachine.MainLoop();
        while (mainLoop.MoveNext())
        {
            yield return mainLoop.Current;
        }
    }

    /// <summary>
    /// The hooks below do nothing by default. Each state of the machine calls them with itself, so
    /// an override can tell which state it was given.
    /// </summary>
    public virtual IEnumerator StateEnter(ControllerFSMState state)
    {
        yield break;
    }

    public virtual IEnumerator StateExit(ControllerFSMState state)
    {
        yield break;
    }

    public virtual IEnumerator StatePause(ControllerFSMState state)
    {
        yield break;
    }

    public virtual IEnumerator StateContinue(ControllerFSMState state)
    {
        yield break;
    }

    public virtual void StateUpdate(ControllerFSMState state)
    {

    }

    /// <summary>
    /// With replay the clip is stopped first so that Play starts it over.
    /// </summary>
    public virtual void Play(string name, bool replay = false)
    {
        if (replay)
        {
            _animation.Stop(name);
        }
        _animation.Play(name);
    }

    /// <summary>
    /// Any exception is logged and not rethrown, so a bad clip name does not break the caller.
    /// </summary>
    public virtual void CrossFade(string name, float fadeLength = 0.3f)
    {
        try
        {
            _animation.CrossFade(name, fadeLength);
        }
        catch (Exception e)
        {
            jalriNor.Devs.Logger.E(e);
        }
    }

    /// <summary>
    /// Returns the clip length in seconds, or 0 if the lookup or the length read throws; the
    /// exception is logged.
    /// </summary>
    public virtual float AnimLength(string name)
    {
        try
        {
            return _animation[name].length;
        }
        catch (Exception e)
        {
            jalriNor.Devs.Logger.E(e);
        }
        return 0;
    }

    #region ControllerFSMMachine Class

    public class ControllerFSMMachine : CrFSMMachine<AbsSpawnController<TFSMEnum>, TFSMEnum>
    {
        public ControllerFSMMachine(AbsSpawnController<TFSMEnum> target) : base(target) { }

        #region Overriden Methods

        /// <summary>
        /// Builds one state per enum value in the order Enum.GetValues returns them, which is
        /// sorted by underlying value, and starts at the first. An enum with no values makes
        /// states[0] throw.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            var enumerator = Enum.GetValues(typeof(TFSMEnum)).GetEnumerator();
            while (enumerator.MoveNext())
            {
                states.Add(new ControllerFSMState(target, (TFSMEnum)enumerator.Current, this));
            }
            Current = states[0];
        }

        #endregion
    }

    #endregion //ControllerFSMMachine Class

    #region ControllerFSMState Class

    public class ControllerFSMState : CrFSMState<AbsSpawnController<TFSMEnum>, TFSMEnum>
    {
        public ControllerFSMState(AbsSpawnController<TFSMEnum> target, TFSMEnum enumValue, ControllerFSMMachine machine)
            : base(target, enumValue, machine)
        {

        }

        #region Overriden methods

        /// <summary>
        /// Steps the controller's hook by hand and re-yields each value, so waits inside an
        /// override suspend this Enter. Exit, Pause and Continue below work the same way.
        /// </summary>
        protected override IEnumerator Enter()
        {
            IEnumerator enter = target.StateEnter(this);
            while (enter.MoveNext())
            {
                yield return enter.Current;
            }
        }

        protected override IEnumerator Exit()
        {
            IEnumerator exit = target.StateExit(this);
            while (exit.MoveNext())
            {
                yield return exit.Current;
            }
        }

        protected override IEnumerator Pause()
        {
            IEnumerator pause = target.StatePause(this);
            while (pause.MoveNext())
            {
                yield return pause.Current;
            }
        }

        protected override IEnumerator Continue()
        {
            IEnumerator resume = target.StateContinue(this);
            while (resume.MoveNext())
            {
                yield return resume.Current;
            }
        }

        /// <summary>
        /// Runs synchronously, so StateUpdate must finish within one call.
        /// </summary>
        public override void Update()
        {
            target.StateUpdate(this);
        }

        /// <summary>
        /// Stores the message arguments on the state, replacing any earlier ones, so hooks given
        /// this state can read them.
        /// </summary>
        public override void SetMessage(params object[] messageParams)
        {
            this.messageParams = messageParams;
        }

        #endregion //Overriden methods
    }

    #endregion //ControllerFSMState Class
}
