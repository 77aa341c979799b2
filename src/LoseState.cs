/*
 * Drives the mission-failed panel. On reset it shows the mission's failure text, stops the
 * tutorial for three mission IDs, and locks input while gameplay freezes after a short delay. Each
 * button click restores the time scale, shows the loading state and loads the Main scene
 * asynchronously. The MainSceneParam it passes carries a nextState chosen by the button. Input is
 * locked again after a click while that load runs.
 */
using UnityEngine;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Legion.UI;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Excel;
public class LoseState : AbsSniperPanelState
{
	public LoseState(){}
	public override void Init()
	{
		this.AddCompHolder(new NGUICompHolder("lose_01panel",new Vector2(0.5f, 0.54f), Vector2.one));
	}
	public override void Reset(params object[] messages)
	{
        Debug.Log("!! LoseState Reset ===");
		base.Reset(messages);
		SingletonScript<SoundManager>.Instance.StopEffect("breath");
		SingletonScript<NGUIManager>.Instance.IsLocked = true;
		// The two delays are ordered: the time scale drops to zero at 0.5 s and the lock lifts at
		// 1 s, so the panel stays locked until half a second after play has frozen.
		SingletonScript<Handler>.Instance.HandleDelay(() =>
		{
			Singleton<DoodleLegion>.Instance.SetTimeScale(0f);
		}, 0.5f, true);
		SingletonScript<Handler>.Instance.HandleDelay(() =>
		{
			SingletonScript<NGUIManager>.Instance.IsLocked = false;
		}, 1f, true);
		// The scene parameter and its mission must both be non-null before the failure text is
		// read; otherwise the label keeps whatever text it had.
		if (GameManager.Instance.playingSceneParam != null && null != GameManager.Instance.playingSceneParam.missionInfo) {
			this.GetCompHolder("lose_01panel").GetComponent<UILabel>("lose_01_wininfo").text = GameManager.Instance.playingSceneParam.missionInfo.description_fail;
			// Three mission IDs end the tutorial here; any other ID leaves it running.
			if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals ("MissionInfo_01")) {
				SniperTutorialManager.Instance.StopTutorial ();
			} else if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals ("MissionInfo_02")) {
				SniperTutorialManager.Instance.StopTutorial ();
			} else if (GameManager.Instance.playingSceneParam.missionInfo.ID.Equals ("MissionInfo_add01")) {
				SniperTutorialManager.Instance.StopTutorial ();
			}
		}
	}
	public override void OnClick (GameObject go)
	{

        Debug.Log("sasa--任务失败界面：" + go.name);

        MyAdvertisementManager.OnShowNativeAds(10);
		base.OnClick (go);
		// nextState starts at 1, which the back button and any unlisted button name keep, because
		// default shares the back case; the other cases overwrite it before loading.
		MainSceneParam sceneParam=new MainSceneParam();
		sceneParam.nextState=1;
		// param1 is read only by the restart and second gold-button cases.
		PlayingSceneParam param1=SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");
		switch (go.name) {
		case "lose_01_back01":
		default:
			{
				// Every case resets Time.timeScale to 1 before loading, which undoes the zero set
				// by the delayed call in Reset.
				Time.timeScale=1.0f;
				Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
				Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main","Loading",sceneParam);
				SingletonScript<NGUIManager>.Instance.IsLocked=true;
			}
			break;
		case "lose_01_restart01":
			{
				Time.timeScale=1.0f;
				Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
				// Group 1000 reloads into state 6 (the festival screen) and leaves missionInfo unset.
				if(param1.missionInfo.mission_group==MissionInfo.GROUP_EASTER)
				{
					sceneParam.nextState=6;
				}else
				{
					sceneParam.nextState=2;
					sceneParam.missionInfo=param1.missionInfo;
				}
				Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main","Loading",sceneParam);
				SingletonScript<NGUIManager>.Instance.IsLocked=true;
				//统计重课了多少次
				Singleton<FlurryLogger>.Instance.Mission_Retry_Start(param1.missionInfo.ID);
			}
			break;
		case "lose_01_goldbtn01":
			{
				Time.timeScale=1.0f;
				Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
				sceneParam.nextState=3;
				Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main","Loading",sceneParam);
				SingletonScript<NGUIManager>.Instance.IsLocked=true;
			}
			break;
		case "lose_01_goldbtn02":
			{
				Time.timeScale=1.0f;
				Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
				sceneParam.nextState=4;
				// The failed mission's weapon_type is carried over as gunType along with nextState
				// 4.
				sceneParam.gunType=param1.missionInfo.weapon_type;
				Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main","Loading",sceneParam);
				SingletonScript<NGUIManager>.Instance.IsLocked=true;
			}
			break;
		}
        // Runs after the switch for every click, with the clicked button's name.
        Singleton<FlurryLogger>.Instance.btm_Result_Fail(go.name);
	}
	public override IUIState LastState {
		// The getter ignores whatever the setter stored in the base and always returns null.
		get {
			return null;
		}
		set {
			base.LastState = value;
		}
	}
	public override bool IsBlackIn ()
	{
		return false;
	}
    /// <summary>
    /// Both ad hooks are empty overrides, so the base ad behaviour does not run for this panel.
    /// </summary>
    public override void OnShowAds() { }
    public override void OnHideAds() { }
}
