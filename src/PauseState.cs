/*
 * Two panel states drive the sniper game's pause screen and mission-complete screen. PauseState
 * freezes game time and shows the current mission's name and description. Its buttons either
 * return to the previous UI or leave for the "Main" scene through a LoadingState. WinState
 * computes the mission rewards, animates the counters and the level progress, and records
 * completion: it unlocks the next mission and updates stats and prefs. Its buttons then route to
 * the next mission or to the main scene. Both states read the PlayingSceneParam stored under
 * "Playing", and both must register their component holder in Init before Reset and OnClick look
 * it up by the same name.
 */
using System;
using System.Collections;
using jalriNor.Legion.UI;

using jalriNor.UI;
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Legion;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion.Routers.Common;

/**
 * 狙击手系列界面UI状态，用于区分不同的主界面状态
 * */
public class PauseState : AbsSniperPanelState
{
    #region override

    public PauseState() : base() { }

    public override void Init()
    {
        Debug.Log("dbg--PauseState--Init");
        // The holder name "pausepanel" must match the lookups in Reset, or GetCompHolder will not
        // find the panel.
        this.AddCompHolder(new NGUICompHolder("pausepanel", new Vector2(0.5f, 0.5f), Vector2.one));
    }

    /// <summary>
    /// Runs each time the pause panel is shown. It shows a native ad, runs the base reset, then
    /// stops scaled game time. It also posts the Pause sound event and fills the mission labels.
    /// </summary>
    public override void Reset(params object[] messages)
    {
		Debug.Log("dbg--PauseState--暂停Reset弹出暂停界面");
		
        MyAdvertisementManager.OnShowNativeAds (10);
		
        base.Reset(messages);
        // Setting timeScale to 0 freezes scaled time while paused; of the branches here only
        // pause_btn02c sets it back to 1 before leaving.
        Time.timeScale = 0;
        Singleton<DoodleLegion>.Instance.EventPost(SoundOperator.OperatorType.Pause);


        PlayingSceneParam _param = SingletonScript<Global>.Instance.
         GetSceneParam<PlayingSceneParam>("Playing");

        // When missionInfo is null, the title and description labels keep whatever text they last
        // held.
        if (_param.missionInfo != null)
        {
            this.GetCompHolder("pausepanel").GetComponent<UILabel>("pause_detail/pause_panelpause/pause_mission_title").text = _param.missionInfo.name;
            this.GetCompHolder("pausepanel").GetComponent<UILabel>("pause_detail/pause_panelpause/pause_missoninfo").text = _param.missionInfo.description;
        }

        // The wanted object is shown only when GameManager has one.
        if (GameManager.Instance.wanted != null)
        {
            GameManager.Instance.wanted.Show();
        }
    }

    /// <summary>
    /// Dispatches on the clicked GameObject's name after the base handler runs; any unmatched name
    /// does nothing.
    /// </summary>
    public override void OnClick(GameObject go)
    {

        Debug.Log("dbg--暂停PauseState--OnClick:" + go.name);

        base.OnClick(go);
        switch (go.name)
        {
            case "pause_startbutton":
                // Goes back through UILast; the LastState getter below always yields the
                // registered PlayingState.
                Singleton<DoodleLegion>.Instance.UILast();
                break;
            case "pause_btn02c":
                    Time.timeScale = 1;
                    //需注意：使用UILast会造成问题：如关卡中选择任务，然后去暂停界面按自杀，隐藏不出来。目前解决办法为UILast改成UINext
                    Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                    PlayingSceneParam param = SingletonScript<Global>.Instance.
                      GetSceneParam<PlayingSceneParam>("Playing");

                    MainSceneParam m_param = new MainSceneParam();

                    // Easter-group missions return to main state 6 with no mission attached; every
                    // other mission returns to state 2 carrying the current mission.
                    if(param.missionInfo.mission_group==MissionInfo.GROUP_EASTER)
                    {
                m_param.nextState = 6;
                    }
                    else
                    {
                    m_param.nextState = 2;
                    m_param.missionInfo = param.missionInfo;
                    }

                    Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", m_param);
                    // IsLocked is set once the async load is scheduled, as in the other
                    // scene-changing branches.
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;

                    break;
            // Quits to main state 1 with no mission attached, showing a native ad first; this
            // branch leaves timeScale unchanged.
            case "pause_btn03c":
				
				  MyAdvertisementManager.OnShowNativeAds (10);
				
				Singleton<DoodleLegion>.Instance.UINext<LoadingState>();

                MainSceneParam param2= new MainSceneParam();
                param2.nextState = 1;

                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", param2);
              
                SingletonScript<NGUIManager>.Instance.IsLocked = true;

                break;


            default:
                break;
        }
    }

    /// <summary>
    /// The getter ignores any stored value and always returns the PlayingState from NGUIManager;
    /// the setter still forwards to the base.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return SingletonScript<NGUIManager>.Instance.GetState(typeof(PlayingState).Name);
        }
        set
        {
            base.LastState = value;
        }
    }

    #region override from AbsPanel

    public override bool IsBlackIn()
    {
        return false;
    }

    #endregion override from AbsPanel

    #region override from UIState

    /// <summary>
    /// Shows the feature view at the bottom-left landscape slot; OnHideAds removes it.
    /// </summary>
    public override void OnShowAds()
    {
        DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM_LEFT);
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }

    #endregion override from UIState

    #endregion override
}
/// <summary>
/// Mission-complete panel. Reset applies the rewards and schedules the delayed UI reveal, and
/// OnClick chooses where to go next.
/// </summary>
public class WinState : AbsSniperPanelState
{
    /// <summary>
    /// Sum of base, headshot and VIP rewards from the last Reset, also added to "item01" when
    /// rewards are applied.
    /// </summary>
    public int totalReward;
    /// <summary>
    /// Static, so the count is shared by every WinState. OnShowAds shows a full ad only when it is
    /// even: counts 0, 2, 4 show one, and 1, 3 do not.
    /// </summary>
    public static int sShowCount;
    /// <summary>
    /// 1.0 normally, and 0.33 when replaying an already-done mission that is not TYPE_EVENT.
    /// </summary>
    private float rewardRate=1.0f;

    /// <summary>
    /// Delay in seconds before OnShowAds acts. Reset sets 3.7 on a level-up and 3 otherwise, and
    /// keeps the old value when no rewards are shown.
    /// </summary>
    private float adTime = 3.0f;

    #region override

    public WinState()
        : base()
    {
    }

    public override void Init()
    {
        this.AddCompHolder(new NGUICompHolder("win_01panel", new Vector2(0.5f, 0.54f), Vector2.one));
    }

    /// <summary>
    /// Any message passed in turns on reward handling. With no messages, the panel still hides and
    /// later reveals its buttons, but grants nothing.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        SingletonScript<BlackUIMask>.Instance.HideBlackTopBottom();
        SingletonScript<SoundManager>.Instance.StopEffect("breath");

        bool show_reward = messages.Length==0?false:true;
        //UI refreshed
        PlayingSceneParam param = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");
        // Looked up before this mission is marked done, so the unlock at the end targets the
        // mission after the one just finished.
        MissionInfo nextMissionInfo = GameData.Instance.GetNextMissionInfo(param.missionInfo);

        // Input stays locked until the 3.2 second delayed step below unlocks it.
        SingletonScript<NGUIManager>.Instance.IsLocked = true;
        // Worked example for a replay with reward_num 100: the rate 0.33 gives rewardCount 33.
        // Three headshots give (int)(3*33*0.2) = 19, and mission_extra 0.5 gives (int)16.5 = 16,
        // so totalReward is 68. With exp 50, expMission is (int)16.5 = 16.
        rewardRate = GameManager.Instance.playingSceneParam.missionInfo.is_done && GameManager.Instance.playingSceneParam.missionInfo.type != MissionInfo.TYPE_EVENT ? 0.33f : 1.0f;
        int rewardCount = (int)(GameManager.Instance.playingSceneParam.missionInfo.reward_num * rewardRate);
        int headshotReward = (int)(Singleton<GameContext>.Instance.og_headshot_count * rewardCount * 0.2f);
        int vipStageReward = (int)(GameData.Instance.GetCurrentVipInfo().mission_extra * rewardCount);
        int expMission = (int)(GameManager.Instance.playingSceneParam.missionInfo.exp * rewardRate);
        totalReward = rewardCount + headshotReward + vipStageReward ;
        var winHolder = GetCompHolder("win_01panel");

        // Buttons, ad view and join panel start hidden and are revealed together after the delay.
        winHolder.GetChild("win_01_panelquit").SetActiveRecursively(false);
        winHolder.GetChild("win_01_panelnext").SetActiveRecursively(false);
        winHolder.GetChild("unityads_view").SetActiveRecursively(false);
        winHolder.GetChild("win_01_panelwin01/win_01_join01").SetActiveRecursively(false);

        // The spark effect appears after 2.4 s, and only when SysInfoManager reports a high system
        // level.
        SingletonScript<Handler>.Instance.HandleDelay(() => 
        {
            if(SysInfoManager.IsSysLevelHigh)
            {
                ResourcesProvider.Instantiate<GameObject>("Effect/Fire_sparks_A").transform
                .position = SingletonScript<NGUIManager>.Instance.uiCamera.transform.position + new Vector3(-1, 0, -3);
            }
        }, 2.4f);

        // At 3.2 s the quit, next and join panels reappear and input unlocks. For mission types 4
        // and 5 the switch leaves unityads_view as it is; other types set it hidden again.
        SingletonScript<Handler>.Instance.HandleDelay(()=> 
        {
            winHolder.GetChild("win_01_panelquit").SetActiveRecursively(true);
            winHolder.GetChild("win_01_panelnext").SetActiveRecursively(true);
            switch(GameManager.Instance.playingSceneParam.missionInfo.type)
            {
                case 5:
                case 4:
                    break;
                default:
                    winHolder.GetChild("unityads_view").SetActiveRecursively(false);
                    break;

            }
            winHolder.GetChild("win_01_panelwin01/win_01_join01").SetActiveRecursively(true);

            SingletonScript<NGUIManager>.Instance.IsLocked = false;
            // Game time is frozen only after the reveal. The counter and progress coroutines use
            // realtimeSinceStartup, so they keep running at time scale 0.
            Singleton<DoodleLegion>.Instance.SetTimeScale(0);
        },3.2f);

        winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_join01/main_vip_level").text = GameData.Instance.GetVipName();

        //任务描述
        GetCompHolder("win_01panel").GetComponent<UILabel>("win_01_wininfo").text = GameManager.Instance.playingSceneParam.missionInfo.description.Replace("\n", string.Empty);

        if (show_reward)
        {
            // Five counters (exp, base, headshot, VIP, total) each roll up from 0 over 2 seconds.
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub01/win_01_nub201"), 0, expMission, 2.0f));
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub02/win_01_nub201"), 0, rewardCount, 2.0f));
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub03/win_01_nub201"), 0, headshotReward, 2.0f));
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub04/win_01_nub201"), 0, vipStageReward, 2.0f));
            SingletonScript<Handler>.Instance.StartCoroutine(NumberRoll(winHolder.GetComponent<UILabel>("win_01_panelwin01/win_01_panelnub05/win_01_nub201"), 0, totalReward, 2.0f));

                GameData.Instance.UpdateItemInfo("item01", totalReward, true);

            // Level and progress are captured before the exp is added, so they can be compared
            // afterwards.
            Levelup currentLevelup = GameData.Instance.GetCurrentLevelup();
            Levelup nextLevelup    = GameData.Instance.GetNextLevelup();

            float fromProgress = GameData.Instance.GetLevelupProgress();

            GameData.Instance.UpdateItemInfo("itemexp", expMission, true);

            Levelup currLevelUp = GameData.Instance.GetCurrentLevelup();
            Levelup nextLevelUp = GameData.Instance.GetNextLevelup();
            float toProgress = GameData.Instance.GetLevelupProgress();
            bool isReferred = false;
            // isReferred can only be set for MissionInfo_03, and RateCheck returns false, so the
            // reward popup below is never suppressed.
            if (param.missionInfo.ID.Equals("MissionInfo_03"))
            {
                isReferred = RateCheck();
            }

            // Detects a one-level gain: the new current level equals the old "next" and differs
            // from the old current. Example: going from level 4 to 5 takes this branch, while a
            // jump of two levels falls to the else branch.
            if (currLevelUp == nextLevelup&&currentLevelup != currLevelUp)
            {
                SingletonScript<Handler>.Instance.StartCoroutine(ProgressTo(winHolder.GetComponent<UISprite>("win_01_panelwin01/win_01_panelnub01/progress"), 0.0f, toProgress, 2.0f));
                GameData.Instance.UpdateItemInfo(currLevelUp.type, currLevelUp.count, true);

                // 3.7 s pushes the ads past the reward popup that opens at 3.3 s.
                adTime = 3.7f;
                //reward
                if (!isReferred)
                {
                    // The level reward item is granted immediately above, while the popup naming
                    // it opens 3.3 s later.
                    SingletonScript<Handler>.Instance.HandleDelay(() =>
                    {
                        var itemInfos = new System.Collections.Generic.List<ItemInfo>();
                        itemInfos.Add(new ItemInfo()
                        {
                            ID = currLevelUp.type,
                            icon = GameData.Instance.GetItemInfo(currLevelUp.type).icon,
                            count = currLevelUp.count
                        });
                        Singleton<DoodleLegion>.Instance.UINext<RewardState>(string.Format("关卡 {0}!", currLevelUp.level), itemInfos);
                    }, 3.3f);
                }
                Singleton<GameContext>.Instance.st_current_level = currLevelUp.level;
                
                Singleton<FlurryLogger>.Instance.Level(currLevelUp.level);
            }
            else
            {
                Singleton<GameContext>.Instance.st_current_level = currLevelUp.level;
                adTime = 3f;
                // If progress dropped, for example after wrapping into a new level, the bar
                // animates from empty instead of moving backwards.
                if (fromProgress>toProgress)
                {
                    fromProgress = 0.0f;
                }
                SingletonScript<Handler>.Instance.StartCoroutine(ProgressTo(winHolder.GetComponent<UISprite>("win_01_panelwin01/win_01_panelnub01/progress"), fromProgress, toProgress, 2.0f));
            }

            // Session total of bucks earned grows by the full reward, headshot and VIP parts
            // included.
            Singleton<GameContext>.Instance.st_bucks_earned += totalReward;

            Debug.Log("!! WinState reset ==="+Singleton<GameContext>.Instance.st_bucks_earned);

            if (param.missionInfo != null)
            {
                //Flurry统计任务完成
                if (param.missionInfo.is_done)
                {
                    // The retry or first-time event depends on is_done as it was before the
                    // assignment below sets it true.
                    Singleton<FlurryLogger>.Instance.Mission_Retry_Complete(param.missionInfo.ID);
                }
                else 
                {
                    Singleton<FlurryLogger>.Instance.Mission_First_Complete(param.missionInfo.ID);
                }

                Singleton<GameContext>.Instance.st_mission_complete++;
                param.missionInfo.is_done = true;

                //每日任务累加完成
                if (param.missionInfo.type == MissionInfo.TYPE_DAILY)
                {
                    Singleton<GameContext>.Instance.daily_mission_complete = true;
                }
                else if (param.missionInfo.mission_group == MissionInfo.GROUP_EASTER)
                {
                    // Easter missions add one to the event counter stored in prefs under
                    // GameContext.sEventKey.
                    Singleton<GameContext>.Instance.SetKvPref<int>(GameContext.sEventKey, Singleton<GameContext>.Instance.GetKvPref<int>(GameContext.sEventKey) + 1);
                }

                //finished mission update ui when back
                GameData.Instance.Update(param.missionInfo);

                // The ID of the last finished mission is remembered under the pref key
                // "TMP_MISSION".
                Singleton<GameContext>.Instance.SetKvPref("TMP_MISSION", param.missionInfo.ID);

                LtoInfo lto = GameData.Instance.GetLtoInfo(param.missionInfo.ID);
                if (lto != null)
                {
                    lto.Init();
                }
            }

            // Null when there is no next mission, in which case nothing is unlocked.
            if (nextMissionInfo != null)
            {
                nextMissionInfo.is_locked = false;
                GameData.Instance.Update(nextMissionInfo);
            }
        }
		
		// The join prompt widgets are disabled once the player has VIP points, and enabled
		// otherwise.
		if (GameData.Instance.GetCurrentVipInfo().vip_point > 0)
        {           
			winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01").enabled = false;
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01label").enabled = false;
        }
        else
        {
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01").enabled = true;
            winHolder.GetComponent<UIWidget>("win_01_panelwin01/win_01_join01/win_01_join01label").enabled = true;
        }
    }

    public void HideDoubleReward()
    {
        // Hides the ad view panel on demand.
        GetCompHolder("win_01panel").GetChild("unityads_view").SetActiveRecursively(false);
    }

    /// <summary>
    /// Always returns false, so isReferred in Reset stays false.
    /// </summary>
    private bool RateCheck()
    {
        return false;
    }

    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        return base.PopIn(state, messages);
    }

    /// <summary>
    /// Uses real time so it animates while timeScale is 0. Example: to=68 and time=2 show 34 at one
    /// second. The final assignment sets the exact target, since the last frame can overshoot.
    /// </summary>
    private IEnumerator NumberRoll(UILabel label, int from, int to, float time)
    {
        label.text = from.ToString();
        float start = Time.realtimeSinceStartup;
        float deltaTime = 0;
        while (deltaTime < time)
        {
            deltaTime = (Time.realtimeSinceStartup - start);
            label.text = ((int)((to - from) * deltaTime / (time))).ToString();
            yield return null;
        }
        label.text = to.ToString();
    }

    /// <summary>
    /// Mathf.Lerp clamps its factor to 0..1, so an overshooting last frame cannot overfill. The bar
    /// still ends exactly on the target value.
    /// </summary>
    private IEnumerator ProgressTo(UISprite us, float from, float to, float time)
    {
        float start = Time.realtimeSinceStartup;
        float deltaTime = 0;
        while (deltaTime < time)
        {
            deltaTime = (Time.realtimeSinceStartup - start);
            us.fillAmount = Mathf.Lerp(from, to, deltaTime / (time));
            yield return null;
        }
        us.fillAmount = to;
    }

    public override void OnClick(GameObject go)
    {
        Debug.Log("dbg--任务完成界面：" + go.name);
        base.OnClick(go);

        //缺省逻辑
        PlayingSceneParam param = SingletonScript<Global>.Instance.GetSceneParam<PlayingSceneParam>("Playing");
        switch (go.name)
        {
            // The first two missions reload "Playing" directly with the next mission behind a fake
            // loading screen. MissionInfo_add01 goes to main state 1. All others return to main,
            // Easter in state 6 and the rest in state 2 with the next mission.
            case "win_01_next01":
                //寻找下一关
                if (param.missionInfo.ID.Equals("MissionInfo_01"))
                {
                    
                    //第一关
                    param.missionInfo = GameData.Instance.GetNextMissionInfo(param.missionInfo);

                    Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", param);
                    SingletonScript<BlackUIMask>.Instance.ShowFakeLoading();
                    SingletonScript<BlackUIMask>.Instance.UpdateFakeLoading(0.0f);
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;
                }
                else if (param.missionInfo.ID.Equals("MissionInfo_02"))
                {
                    //第二关 剧情自杀任务
                    param.missionInfo = GameData.Instance.GetNextMissionInfo(param.missionInfo);

                    Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", param);
                    SingletonScript<BlackUIMask>.Instance.ShowFakeLoading();
                    SingletonScript<BlackUIMask>.Instance.UpdateFakeLoading(0.0f);
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;
                }
                else if (param.missionInfo.ID.Equals("MissionInfo_add01"))
                {
                    MainSceneParam m_param = new MainSceneParam();
                    m_param.nextState = 1;
                    Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", m_param);
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;
                }
                else
                {
                    //常规任务
                   
				    Time.timeScale = 1;
                    Singleton<DoodleLegion>.Instance.UINext<LoadingState>();

                    MainSceneParam m_param = new MainSceneParam();

                    if(param.missionInfo.mission_group==MissionInfo.GROUP_EASTER)
                    {
                    m_param.nextState = 6;
                    }
                    else
                    {


                    m_param.nextState = 2;
                    // This overwrites the shared scene param. When no next mission exists, it
                    // becomes null and m_param carries no mission.
                    param.missionInfo = GameData.Instance.GetNextMissionInfo(param.missionInfo);
                    if (param.missionInfo != null)
                    {
                        m_param.missionInfo = param.missionInfo;
                    }
                    }

                    Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", m_param);
                    SingletonScript<NGUIManager>.Instance.IsLocked = true;
                }

                break;

            // Quit reloads "Main" without a scene parameter.
            case "win_01_quit01":
                Time.timeScale = 1;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading");
                SingletonScript<NGUIManager>.Instance.IsLocked = true;
                break;
            // Join opens main state 5; unlike the other branches it does not set IsLocked.
            case "win_01_join01":
                Time.timeScale = 1;
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
                MainSceneParam param2 = new MainSceneParam();
                param2.nextState = 5;
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Main", "Loading", param2);
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Always returns null, so this panel reports no previous state; the setter still forwards to
    /// the base.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return null;
        }
        set
        {
            base.LastState = value;
        }
    }

    #region override from AbsPanel

    public override bool IsBlackIn()
    {
        return false;
    }

    #endregion override from AbsPanel

    #region override from UIState

    /// <summary>
    /// Waits adTime seconds, then acts only when GameContext.SHOW_ADS is set. It shows a full ad on
    /// even counts and the bottom feature view every time.
    /// </summary>
    public override void OnShowAds()
    {
        SingletonScript<Handler>.Instance.HandleDelay(()=> 
        {
            if (GameContext.SHOW_ADS)
            {
                if(sShowCount%2 ==0)
                {
                    DoodlePlatform.ShowAds();
                }
                sShowCount ++;


                DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
            }
        },adTime);
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }

    #endregion override from UIState

    #endregion override
}
