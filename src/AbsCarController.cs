/*
 * Drives a spawned car through a state machine whose states come from AI trigger strings. WakeUp
 * loads the car's property data once, attaches the navigation agent's events, builds the FSM and
 * starts the main loop coroutine. A trigger such as "RunTo:Gate" selects a state and a parameter.
 * StateEnter then moves the car, relays an event to another spawn item, or blows the car up. When
 * the agent reaches its goal, a moving car returns to Idle and raises "E_" plus the last
 * destination name on itself.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Async;
using jalriNor.Sniper.Messages;
using org.critterai.nav;
using org.critterai.nav.u3d;
using AbsAITrigger = SpawnInfo.AbsAITrigger;

public abstract class AbsCarController: AbsSpawnController<CarState>
{
	public NormalAgent normalAgent;
	public bool inited;
	/// <summary>
	/// Remembers the last WalkTo/RunTo destination name so the reached-goal event can be named
	/// after it.
	/// </summary>
	public string lastPositionName = string.Empty;

	/// <summary>
	/// Init runs before the FSM is built and the loop is started, so property data and agent events
	/// are in place first.
	/// </summary>
	public override void WakeUp()
	{
		base.WakeUp();
		Init();
		fsmMachine = new ControllerFSMMachine(this);
		StartCoroutine("MainLoopC");
	}

	public void Init(bool runInMissionBuilder = false)
	{
		if (!inited)
		{
			inited = true;
			// The position is saved and restored around the property lookup, so the car ends where
			// it started.
			Vector3 position = transform.position;
			transform.position = Vector3.zero;
			if (!string.IsNullOrEmpty(spawnInfo.property_id))
			{
				propertyInfo = GameData.Instance.GetPropertyInfo(spawnInfo.property_id);
			}
			transform.position = position;
		}
		// Mission-builder runs skip this, so no navigation group or event hook is set there.
		if (!runInMissionBuilder && normalAgent != null)
		{
			normalAgent.agentGroup = 2;
			normalAgent.OnNavEvent += OnAgentNavEvent;
		}
	}

	public override void OnAITrigger(AbsAITrigger aiTrigger)
	{
		base.OnAITrigger(aiTrigger);

		// The text before ':' names the state and the text after it is the parameter. "RunTo:Gate"
		// gives RunTo with "Gate". "Idle" has no colon, so both parts are "Idle". A name
		// Enum.Parse rejects falls back to WalkTo.
		string[] array = aiTrigger.aiAction.Split(new char[]
		{
			':'
		});
		string s = array[0];
		string s2 = (array.Length <= 1) ? array[0] : array[1];
		CarState enumValue = CarState.WalkTo;
		try
		{
			enumValue = (CarState)Enum.Parse(typeof(CarState), s);
		}
		catch (Exception)
		{
		}
		ChangeState(enumValue, new object[] {
					s2
				});
		aiTrigger.Triggered();
	}

	public override void Handle<T>(IMessageHandler source, SwitchMessage<MessageType, T> switchMessage, params object[] messages)
	{
		// A child's death forces the car into Dead before the base class sees the message.
		switchMessage.Case(MessageType.OnChildDead, delegate
		{
			ResetState(CarState.Dead);
		});
		base.Handle(source, switchMessage, messages);
	}

	public override IEnumerator StateEnter(ControllerFSMState state)
	{
		// Once LastEnum is Dead, entering any state does nothing more than yield.
		if (fsmMachine.LastEnum != CarState.Dead)
		{
			switch (state.enumValue)
			{
			case CarState.Dead:
				EffectManager.Instance.Play("FX_Explosion_01", _transform.position, _transform.eulerAngles, null);
				if (normalAgent != null)
				{
					normalAgent.enabled = false;
				}
				if (!string.IsNullOrEmpty(spawnInfo.tag))
				{
					Singleton<GameContext>.Instance.SetKv<string>("TMP_TAG", spawnInfo.tag);
				}
				// Deactivating the object also stops its coroutines, so the main loop ends here.
				gameObject.SetActiveRecursively(false);
				break;
			case CarState.WalkTo:
			case CarState.RunTo:
			{
                normalAgent.ChangeGroup(2);

                // The name is resolved to a world position and snapped to the nearest navmesh
                // point before it becomes the agent's target.
                string text = (string)state.messageParams[0];
                lastPositionName = text;
                Vector3 position = SingletonScript<SceneMapDistrict>.Instance.GetPosition(text);
                NavmeshPoint nearestPoint = normalAgent.GetNearestPoint(position);
                normalAgent.targetPosition = nearestPoint.point;
                break;
			}
			case CarState.SendEvent:
			{
				// The parameter must hold a '*', as in "Truck01*Go", which sends "Go" to spawn
				// item "Truck01". Without a '*', array[1] does not exist.
				string text2 = (string)state.messageParams[0];
				string[] array = text2.Split(new char[]
				{
						'*'
				});
				AbsSpawnItem spawnItem = SingletonScript<SpawnManager>.Instance.GetSpawnItem(array[0]);
				spawnItem.Handle(this, MessageType.OnEventTrigger, new object[]
				{
							array[1]
				});
				break;
			}
			}
		}
		yield return null;
	}

	private void OnAgentNavEvent(object controller, NavigationEvent args)
	{
		switch (args.navEvent)
		{
		case NavEventType.ReachedGoal:
			// Only a moving car drops back to Idle. The event below fires on every reached goal.
			// With lastPositionName "Gate", it is "E_Gate".
			if (fsmMachine.CurrentEnum == CarState.RunTo || fsmMachine.CurrentEnum == CarState.WalkTo)
			{
				ChangeState(CarState.Idle);
			}
			Handle<object>(this, MessageType.OnEventTrigger, new object[]
			{
						"E_" + lastPositionName
			});
			break;
		}
	}
}
