/*
 * Runs the in-game HUD panel of the sniper game and turns its input into player-controller calls.
 * Init adds the panel, subscribes to bus events and hides the top bar. Each Reset reads the
 * "Playing" scene parameter to choose which skill and slow-motion widgets show, start a tutorial
 * and bind the mission counter label to a GameContext key. Click, drag, press and hover handlers
 * forward to GameManager's player controller. Leaving the panel by push or pop freezes time, and
 * Destroy undoes the subscriptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.UI;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Unity.Screens;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Sniper.Messages;
using jalriNor.Excel;

public class PlayingState : AbsSniperPanelState
{
	private UIButton fireBtn;
	private UISprite fireUs;
	private UILabel targetLabel;
	/// <summary>
	/// Mission description with newlines removed; it is the text before the counter in the target
	/// label.
	/// </summary>
	private string targetDes;
	/// <summary>
	/// GameContext key whose int value drives the counter label; it stays null until a Reset finds
	/// mission info.
	/// </summary>
	private string targetKey;
	/// <summary>
	/// Denominator shown in the counter label; the event and normal branches of Reset clamp it to
	/// at least 1.
	/// </summary>
	private int targetValue;
	private NpcWarningEvent lastNpcWarningEvent;

	public PlayingState ()
	{
	}

	public override void Init ()
	{
		// Every later lookup finds the panel by the name "play_01panel", so the holder must be
		// added before the component lookups below.
		AddCompHolder (new NGUICompHolder ("play_01panel", new Vector2 (0.5f, 0.5f), Vector2.one));

		// Each handler registered here is removed again in Destroy.
		Singleton<DoodleLegion>.Instance.EventRegister<ItemInfo> (OnItemInfo);
		Singleton<DoodleLegion>.Instance.EventRegister<HeadShotEvent> (OnHeadShotEvent);
		Singleton<DoodleLegion>.Instance.EventRegister<NpcWarningEvent> (OnNpcWarningEvent);
		Singleton<DoodleLegion>.Instance.EventRegister<HidePlayingEvent> (OnHidePlayingEvent);
		Singleton<DoodleLegion>.Instance.EventRegister<SoccerGoalEvent> (OnSoccerGoalEvent);
		Singleton<DoodleLegion>.Instance.EventRegister<SoccerOutEvent> (OnSoccerOutEvent);

		// The button and the sprite are two components taken from the same child object.
		fireBtn = GetCompHolder ("play_01panel").GetComponent<UIButton> ("play_01_firebtn01");
		fireUs = GetCompHolder ("play_01panel").GetComponent<UISprite> ("play_01_firebtn01");

		//顶栏隐藏
		SingletonScript<NGUIManager>.Instance.nguiRootHolder.GetRootTransform ().Find ("bgpanel")
			.gameObject.SetActiveRecursively (false);
	}

	public override IEnumerator PopIn (IUIState state, params object[] messages)
	{
		yield return StartCoroutine (base.PopIn (state, messages));
		
		// Coming back from the power-ups purchase screen restores normal time, undoing the zero
		// timeScale that PushOut set when that screen covered the HUD.
		if (state is PowerUpsBuyState) {
			Time.timeScale = 1;	
		}
	}

	public override IEnumerator PushIn (IUIState state, params object[] messages)
	{
		yield return StartCoroutine (base.PushIn (state, messages));
	}

	public override IEnumerator PopOut (IUIState state, params object[] messages)
	{
		// A reload in progress is cut back to Idle, so the controller is not left in Reload when
		// time is frozen on the next line.
		if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Reload) {
			GameManager.Instance.playerController.fsmMachine.InterruptState (PlayerState.Idle,new object[0]);
		}

		// Time is frozen before the base transition runs; PopOut and PushOut share this order.
		Time.timeScale = 0f;
		yield return StartCoroutine (base.PopOut (state, messages));
	}

	public override IEnumerator PushOut (IUIState state, params object[] messages)
	{
		if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Reload) {
			GameManager.Instance.playerController.fsmMachine.InterruptState (PlayerState.Idle,new object[0]);
		}

		Time.timeScale = 0f;
		yield return StartCoroutine (base.PushOut (state, messages));
	}

	public override void Reset (params object[] messages)
	{
		// Sound and time are resumed first, so a run that starts after a pause does not stay
		// frozen.
		Singleton<DoodleLegion>.Instance.EventPost<SoundOperator.OperatorType> (SoundOperator.OperatorType.Continue);
		Time.timeScale = 1;
		base.Reset (messages);

		// The previous mission's listener is dropped before a new key is chosen; without this,
		// repeated Resets would stack callbacks on the old key.
		if (targetKey != null) {
			Singleton<GameContext>.Instance.UnregisterKvListener<int> (targetKey, OnTargetKey);
		}

		PlayingSceneParam playingSceneParam = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam> ("Playing");
		//目标文字...
		if (playingSceneParam != null && playingSceneParam.missionInfo != null) {
			targetDes = playingSceneParam.missionInfo.description.Replace ("\n", "");
			targetLabel = GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_target01");

			// Missions named in this text hide the skill panel and the slow-motion pair. The test
			// is a substring match on the comma-joined text, not an exact lookup in a list.
			if (!"MissionInfo_01,MissionInfo_02,MissionInfo_add01,MissionInfo_add02,MissionInfo_itemtutorial_01,MissionInfo_itemtutorial_02,MissionInfo_03,MissionInfo_add04,MissionInfo_add03,MissionInfo_Daily_04,"
			    .Contains (playingSceneParam.missionInfo.ID)) {
				GetCompHolder ("play_01panel").GetChild ("play_01_panelskill01").SetActiveRecursively (true);

				// Outside the listed missions, the slow-motion button pair shows only for
				// weapon_type 1.
				if (playingSceneParam.missionInfo.weapon_type == 1) {
					GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01").SetActiveRecursively (true);
					GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01p").SetActiveRecursively (true);
				} else {
					GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01").SetActiveRecursively (false);
					GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01p").SetActiveRecursively (false);
				}
			} else {
				GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01").SetActiveRecursively (false);
				GetCompHolder ("play_01panel").GetChild ("play_01_slowmotion01p").SetActiveRecursively (false);
				GetCompHolder ("play_01panel").GetChild ("play_01_panelskill01").SetActiveRecursively (false);
			}

			// Four mission IDs each start their own tutorial; other IDs start none.
			if (playingSceneParam.missionInfo.ID.Equals ("MissionInfo_01")) {
				SniperTutorialManager.Instance.StartTutorial<Mission1Zoom> (null);
			} else if (playingSceneParam.missionInfo.ID.Equals ("MissionInfo_08")) {
				SniperTutorialManager.Instance.StartTutorial<SkillEagleEye> (null);
			} else if (playingSceneParam.missionInfo.ID.Equals ("MissionInfo_12")) {
				SniperTutorialManager.Instance.StartTutorial<SkillExplodeBullet> (null);
			} else if (playingSceneParam.missionInfo.ID.Equals ("MissionInfo_13")) {
				SniperTutorialManager.Instance.StartTutorial<SkillUnlimitCart> (null);
			}

			// For daily missions the key is the first key of the win trigger and the target is its
			// second value. The label text is set only by the OnTargetKey call below, and the
			// target gets no minimum here.
			if (playingSceneParam.missionInfo.type == MissionInfo.TYPE_DAILY) {
				GameContextBoolExpression gcbe = GameContextBoolExpression.Get (playingSceneParam.missionInfo.win_trigger);
				targetKey = gcbe.gameContextKeys [0];
				targetValue = int.Parse (gcbe.values [1]);

				Singleton<GameContext>.Instance.RegisterKvListener<int> (targetKey, OnTargetKey);
				// Calling the handler directly primes the label with the current value; with the
				// key at 3 and a target of 5 the label reads "desc([ff0000]3/5[-])".
				OnTargetKey (targetKey, 0, Singleton<GameContext>.Instance.GetKv<int> (targetKey));
			} else if (playingSceneParam.missionInfo.type == MissionInfo.TYPE_EVENT) {
				targetLabel.text = targetDes;
				
				GameContextBoolExpression gcbe = GameContextBoolExpression.Get (playingSceneParam.missionInfo.win_trigger);
				targetKey = gcbe.gameContextKeys [0];
				// If values[1] is not an integer, targetValue keeps whatever it held before (0 or
				// the previous mission's target), and the next line then lifts it to at least 1.
				try {
					targetValue = int.Parse (gcbe.values [1]);
				} catch (System.Exception) {

				}
				targetValue = Mathf.Max (1, targetValue);
				
				Singleton<GameContext>.Instance.RegisterKvListener<int> (targetKey, OnTargetKey);
				OnTargetKey (targetKey, 0, Singleton<GameContext>.Instance.GetKv<int> (targetKey));
			} else {
				targetLabel.text = targetDes;

				// Normal missions count kills against the spawns tagged "Target"; three such
				// spawns and no kills show "0/3", and a mission with none shows a target of 1.
				targetKey = "og_kill_target_count";
				targetValue = 0;
				List<SpawnInfo> spawnInfos = GameData.Instance.GetSpawnInfos (playingSceneParam.missionInfo.ID);
				for (int i = 0; i < spawnInfos.Count; i++) {
					if (spawnInfos [i].tag.Equals ("Target")) {
						targetValue ++;
					}
				}
				targetValue = Mathf.Max (1, targetValue);

				Singleton<GameContext>.Instance.RegisterKvListener<int> (targetKey, OnTargetKey);
				OnTargetKey (targetKey, 0, Singleton<GameContext>.Instance.GetKv<int> (targetKey));
			}

		}

		// Seeds the three skill slots with the current item names and counts; later ItemInfo
		// events on the bus refresh the same labels.
		ItemInfo itemInfo_1 = GameData.Instance.GetItemInfo ("item05");
		ItemInfo itemInfo_2 = GameData.Instance.GetItemInfo ("item04");
		ItemInfo itemInfo_3 = GameData.Instance.GetItemInfo ("item06");
		OnItemInfo (itemInfo_1);
		OnItemInfo (itemInfo_2);
		OnItemInfo (itemInfo_3);

		// Transient overlays are hidden so that a restarted run does not show tips left over from
		// the last one.
		if (GameManager.Instance.wanted != null) {
			GameManager.Instance.wanted.Hide ();
		}
		GetCompHolder ("play_01panel").GetChild ("headshot").SetActiveRecursively (false);
		GetCompHolder ("play_01panel").GetChild ("warning").SetActiveRecursively (false);
		GetCompHolder ("play_01panel").GetChild ("tips_goal").SetActiveRecursively (false);
		GetCompHolder ("play_01panel").GetChild ("tips_out").SetActiveRecursively (false);
	}

	public override void Destroy ()
	{
		base.Destroy ();

		Singleton<DoodleLegion>.Instance.EventUnregister<ItemInfo> (OnItemInfo);
		Singleton<DoodleLegion>.Instance.EventUnregister<HeadShotEvent> (OnHeadShotEvent);
		Singleton<DoodleLegion>.Instance.EventUnregister<NpcWarningEvent> (OnNpcWarningEvent);
		Singleton<DoodleLegion>.Instance.EventUnregister<HidePlayingEvent> (OnHidePlayingEvent);
		Singleton<DoodleLegion>.Instance.EventUnregister<SoccerGoalEvent> (OnSoccerGoalEvent);
		Singleton<DoodleLegion>.Instance.EventUnregister<SoccerOutEvent> (OnSoccerOutEvent);
		
		// Only the key from the last Reset is still registered here; each Reset drops the earlier
		// listener before registering a new one.
		Singleton<GameContext>.Instance.UnregisterKvListener<int> (targetKey, OnTargetKey);
	}

	private void OnTargetKey (string key, int oldValue, int newValue, params object[] messages)
	{
		//目标文字...
		try {
			// NGUI colour markup draws the counter in red. Exceptions are swallowed, for example
			// when no mission info ever set targetLabel.
			targetLabel.text = string.Format ("{0}([ff0000]{1}/{2}[-])", targetDes, newValue, targetValue);
		} catch (System.Exception) {

		}
	}

	private void OnItemInfo (ItemInfo itemInfo)
	{
		try {
			// Item IDs map to label slots: item05 to skill01P, item04 to skill02P and item06 to
			// skill03P. Any other ID leaves the labels unchanged.
			switch (itemInfo.ID) {
			//慢镜头
			case "item05":
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill01P/play_01_skilname01").text = itemInfo.name;
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill01P/play_01_nub101").text = itemInfo.count.ToString ();
				break;
			//鹰眼
			case "item04":
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill02P/play_01_skilname01").text = itemInfo.name;
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill02P/play_01_nub101").text = itemInfo.count.ToString ();
				break;
			//爆炸弹
			case "item06":
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill03P/play_01_skilname01").text = itemInfo.name;
				GetCompHolder ("play_01panel").GetComponent<UILabel> ("play_01_panelskill01/play_01_skill03P/play_01_nub101").text = itemInfo.count.ToString ();
				break;
			default:
				break;
			}
		} catch (System.Exception) {

		}
	}

	private void OnHeadShotEvent (HeadShotEvent headShotEvent)
	{
		Debug.Log ("!! PlayingState OnHeadShotEvent ===");
	}

	private void OnSoccerGoalEvent (SoccerGoalEvent soccerGoalEvent)
	{
		Debug.Log ("!! PlayingState OnSoccerGoalEvent ====");
		try {
			// The goal tip shows for one second and is then hidden by a delayed callback from
			// Handler.
			GetCompHolder ("play_01panel").GetChild ("tips_goal").SetActiveRecursively (true);
			
			SingletonScript<Handler>.Instance.HandleDelay (() => {
				GetCompHolder ("play_01panel").GetChild ("tips_goal").SetActiveRecursively (false);
			}, 1f, true);
		} catch (System.Exception) {

		}
	}

	private void OnSoccerOutEvent (SoccerOutEvent soccerOutEvent)
	{
		Debug.Log ("!! PlayingState OnSoccerOutEvent ====");
		try {
			// Works like the goal tip: the out tip shows for one second before the delayed
			// callback hides it.
			GetCompHolder ("play_01panel").GetChild ("tips_out").SetActiveRecursively (true);
			
			SingletonScript<Handler>.Instance.HandleDelay (() => {
				GetCompHolder ("play_01panel").GetChild ("tips_out").SetActiveRecursively (false);
			}, 1f, true);
		} catch (System.Exception) {
			
		}
	}

	private void OnNpcWarningEvent (NpcWarningEvent npcWarningEvent)
	{
		Debug.Log ("!! PlayingState OnNpcWarningEvent ====提示");
	}

	private void OnHidePlayingEvent (HidePlayingEvent hidePlayingEvent)
	{
		Debug.Log ("!! PlayingState OnHidePlayingEvent ====");
		try {
			// Hides the whole panel root, not just one overlay.
			GetCompHolder ("play_01panel").go.SetActiveRecursively (false);
		} catch (System.Exception) {

		}
	}

	public override void OnClick (GameObject go)
	{
		base.OnClick (go);

		// Buttons are told apart by object name. The analytics call after the switch runs for
		// every click, matched or not.
		switch (go.name) {
		case "playing_rotateview":
			if (GameManager.Instance.wanted != null) {
				GameManager.Instance.wanted.Hide ();
			}
			break;
		//慢镜头
		case "play_01_slowmotion01p":
			GameManager.Instance.playerController.UseSkill<HoldBreathSkill> ();
			break;
			//换子弹
		case "play_01_change01":
			// Reload starts only when the gun is not already full.
			if (!GameManager.Instance.playerController.gun.IsFull ()) {
				GameManager.Instance.playerController.ChangeState (PlayerState.Reload);
			}
			break;
			//暂停
		case "play_01_pause01":
		case "play_01_pause01p":
			Singleton<DoodleLegion>.Instance.UILast ();
			break;
			//技能
		case "play_01_skilbtn01":
			// All skill buttons share one name, so the parent slot's name picks the skill:
			// skill01P uses UnlimtCartSkill, skill02P uses ExplodeBulletSkill and skill03P uses
			// EagleEyeSkill.
			switch (go.transform.parent.name) {
			//无限车
			case "play_01_skill01P":
				GameManager.Instance.playerController.UseSkill<UnlimtCartSkill> ();
				break;
				//爆炸弹
			case "play_01_skill02P":
				GameManager.Instance.playerController.UseSkill<ExplodeBulletSkill> ();
				break;
				//鹰眼
			case "play_01_skill03P":
				GameManager.Instance.playerController.UseSkill<EagleEyeSkill> ();
				break;
			default:
				break;
			}
			break;
		default:
			break;
		}

		//btn_Play
		Singleton<FlurryLogger>.Instance.btn_Play (go.name);
	}

	public override void OnDrag (GameObject go, Vector2 delta)
	{
		switch (go.name) {
		case "playing_rotateview":
			Drag (delta);
			break;
		default:
			break;
		}
	}

	public void Drag (Vector2 delta)
	{
		if (GameManager.Instance.wanted != null) {
			GameManager.Instance.wanted.Hide ();
		}
		// Scaling by 20 over the screen DPI ties rotation to physical finger distance; a 100-pixel
		// drag at 200 dpi gives a delta of 10.
		Vector2 dragDelta = delta * 20f / ScreenHelper.GetDpi ();
		GameManager.Instance.playerController.RotateView (dragDelta);
	}

	public override void OnPress (GameObject go, bool pressed)
	{
		switch (go.name) {
		case "play_01_firebtn01":
			// Pressing the button enters Fire. On release, a non-SniperRifle gun still in Fire
			// goes back to its previous state. In every other case, only the queued state changes
			// are cleared.
			if (pressed) {
				GameManager.Instance.playerController.ChangeState (PlayerState.Fire);
			} else {
				if (GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Fire
					&& !(GameManager.Instance.playerController.gun is SniperRifle)) {
					GameManager.Instance.playerController.LastState();
				} else {
					GameManager.Instance.playerController.fsmMachine.waitForChangeStates.Clear();
				}
			}
			break;
		default:
			break;
		}
	}

	public override void OnHover (GameObject go, bool isOver)
	{
		switch (go.name) {
		case "play_01_firebtn01":
			// Hover-over is handled like a release, but without the SniperRifle exception.
			if(isOver){
				if(GameManager.Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Fire){
					GameManager.Instance.playerController.LastState();
				}else{
					GameManager.Instance.playerController.fsmMachine.waitForChangeStates.Clear();
				}
			}
			break;
		default:
				break;
		}
	}
	
	public override IUIState LastState {
		get {
			// The getter ignores any stored value and returns the registered PauseState, while the
			// setter still stores into the base.
			return SingletonScript<NGUIManager>.Instance.GetState(typeof(PauseState).Name);
		}

		set {
			base.LastState = value;
		}
	}

	public override bool IsBlackIn ()
	{
		// This panel opts out of the black fade-in.
		return false;
	}

	public override void OnShowAds ()
	{
	}

	public override void OnHideAds ()
	{
	}
}
