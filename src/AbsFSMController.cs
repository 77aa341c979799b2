/*
 * Drives a MonoBehaviour through a finite-state machine keyed by an enum, with one state per enum
 * value. Awake builds the machine and starts a coroutine that steps the machine's MainLoop. Each
 * state forwards its Enter, Exit, Pause, Continue and Update hooks back to virtual methods on the
 * controller, so subclasses write behaviour as overrides instead of separate state classes.
 * ChangeState, InterruptState and LastState all delegate to the machine, and the Anim helpers wrap
 * the legacy Animation component cached by AbsItem.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using jalriNor.Cs;
using jalriNor.FSM;
using jalriNor.Sniper.Core;

public abstract class AbsFSMController<TFSMEnum> : AbsController where TFSMEnum:struct, IConvertible {

	/// <summary>
	/// Machine subclass whose only addition is filling its state list from the enum.
	/// </summary>
	public class ControllerFSMMachine : CrFSMMachine<AbsFSMController<TFSMEnum>, TFSMEnum> {
		public ControllerFSMMachine(AbsFSMController<TFSMEnum> target):base(target) {
		}

		protected override void Init ()
		{
			base.Init ();

			// After base.Init, adds one ControllerFSMState for each value Enum.GetValues returns,
			// so adding an enum member also adds a state.
			foreach (var item in Enum.GetValues(typeof(TFSMEnum))) {
				states.Add(new ControllerFSMState(target, (TFSMEnum)item, this));
			}
		}
	}

	public class ControllerFSMState : CrFSMState<AbsFSMController<TFSMEnum>, TFSMEnum> {
		public ControllerFSMState(AbsFSMController<TFSMEnum> target, TFSMEnum enumValue, ControllerFSMMachine machine):base(target, enumValue, machine) {
		}

		/// <summary>
		/// Steps the controller's StateEnter by hand and re-yields each Current, so yield
		/// instructions such as waits reach whatever runs the machine's coroutine; Exit, Pause and
		/// Continue below follow the same pattern.
		/// </summary>
		protected override IEnumerator Enter ()
		{
			IEnumerator enumerator = target.StateEnter(this);
			while (enumerator.MoveNext()) {
				yield return enumerator.Current;
			}
		}
		protected override IEnumerator Exit ()
		{
			IEnumerator enumerator = target.StateExit(this);
			while (enumerator.MoveNext()) {
				yield return enumerator.Current;
			}
		}
		protected override IEnumerator Pause ()
		{
			IEnumerator enumerator = target.StatePause(this);
			while (enumerator.MoveNext()) {
				yield return enumerator.Current;
			}
		}
		protected override IEnumerator Continue ()
		{
			IEnumerator enumerator = target.StateContinue(this);
			while (enumerator.MoveNext()) {
				yield return enumerator.Current;
			}
		}
		/// <summary>
		/// Update is synchronous, so StateUpdate cannot yield.
		/// </summary>
		public override void Update ()
		{
			target.StateUpdate(this);
		}

		/// <summary>
		/// Keeps the parameters on the state, so they travel with the state object handed to the
		/// controller's hooks.
		/// </summary>
		public override void SetMessage (params object[] messageParams)
		{
			this.messageParams = messageParams;
		}
	}

	public ControllerFSMMachine fsmMachine;

	public override void Awake ()
	{
		base.Awake ();
		
		// Built after base.Awake so _animation and _transform are already cached when states start
		// running.
		fsmMachine = new ControllerFSMMachine(this);

		// Started by name, which lets StopCoroutine("MainLoopC") stop it; overriding MainLoopC
		// replaces the loop that drives the machine.
		StartCoroutine("MainLoopC");
	}
	
	public virtual void InterruptState(TFSMEnum fsmEnum, params object[] messageParams)
	{
		this.fsmMachine.InterruptState(fsmEnum, messageParams);
	}
	
	public virtual void ChangeState(TFSMEnum fsmEnum, params object[] messageParams)
	{
		this.fsmMachine.ChangeState(fsmEnum, messageParams);
	}
	
	public virtual void LastState()
	{
		// Returns to the machine's LastEnum and passes no message parameters.
		this.fsmMachine.ChangeState(this.fsmMachine.LastEnum);
	}

	public virtual IEnumerator MainLoopC()
	{
		IEnumerator enumerator = fsmMachine.MainLoop();
		while (enumerator.MoveNext()) {
			yield return enumerator.Current;
		}
	}
	
	/// <summary>
	/// Default hooks do nothing and finish at once; override the ones needed and branch on the
	/// given state.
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

	public virtual void AnimPlay(string name)
	{
		// name must be a clip on _animation, because the indexer result is used directly; speed 1
		// plays forward, while AnimPlayInv sets -1 to play backward.
		_animation[name].speed = 1;
		_animation.Play(name);
	}
	
	public virtual void AnimPlayInv(string name)
	{
		_animation[name].speed = -1;
		_animation.Play(name);
	}

	public virtual void AnimStop(string name)
	{
		_animation.Stop(name);
	}

	public virtual void AnimCrossFade(string name, float fadeLength = 0.1f, float speed = 1)
	{
		_animation[name].speed = speed;
		_animation.CrossFade(name, fadeLength);
	}
	
	/// <summary>
	/// Same as AnimCrossFade except that speed defaults to -1 for reverse playback.
	/// </summary>
	public virtual void AnimCrossFadeInv(string name, float fadeLength = 0.1f, float speed = -1)
	{
		_animation[name].speed = speed;
		_animation.CrossFade(name, fadeLength);
	}
	
	/// <summary>
	/// Returns the clip's length in seconds, unaffected by the speed set above.
	/// </summary>
	public virtual float AnimLength(string name)
	{
		return _animation[name].length;
	}

}
