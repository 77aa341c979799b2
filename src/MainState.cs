/*
 * Drives the game's main menu panel as one UI state. Init registers the panel's component holders,
 * caches a label and hooks a per-frame Update into a shared handler. Reset refreshes what the
 * panel shows: the limited-time offer, a randomly chosen equipped weapon, the festival entry and
 * the red-dot markers. It also shows ads and the daily reward once per process. Update then
 * redraws countdown text each frame from the info objects Reset picked. OnClick sends each button
 * to its next state, and the transition overrides leave full-screen weapon view before handing off
 * to the base class.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.UI;

public class MainState : AbsSniperPanelState
{
    /// <summary>
    /// Offer whose countdown drives the recommend widget; set by Reset, null when no offer without
    /// a weapon exists, which hides that widget in Update.
    /// </summary>
    private LtoInfo offeringLtoInfo;

    private GameObject weaponTimeGo;

    private UILabel weaponTimeLabel;

    private UISprite weaponTimeLabelBg;

    private FestivalInfo festivalInfo;

    private UILabel festivalLabel;

    /// <summary>
    /// Static, so it is shared by every instance: the startup ad (and daily popup) fires only on
    /// the first Reset in the process.
    /// </summary>
    private static bool firstAd;

    static MainState()
    {
        firstAd = true;
    }

    public MainState()
        : base()
    {
    }

    public override void Init()
    {
        Debug.Log("!! MainState Init ====");
        // The holder names given here are the keys later passed to GetCompHolder; renaming one
        // here means changing every lookup below.
        this.AddCompHolder(new NGUICompHolder("mainpanel", new Vector2(0.5f, 0.5f), Vector2.one));
        this.AddCompHolder(new WeaponDetailHolder(this.GetType(), "main_weapon_detail", new Vector2(0.85f, 0.5f), new Vector3(0.8f, 1f)));
        this.AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, true));
        this.AddCompHolder(new WeaponTextureHolder("weapontexturepanel", new Vector2(0.35f, 0.53f), new Vector3(0.75f, 0.76f), true));
        this.festivalLabel = this.GetCompHolder("mainpanel").GetComponent<UILabel>("main_festivalpanel/main_festivallabel");
        // Update runs every frame from here on until Destroy removes it.
        SingletonScript<Handler>.Instance.AddUpdateAction(new System.Action(this.Update));
        SingletonScript<NGUIManager>.Instance.nguiRootHolder.GetRootTransform().Find("bgpanel").gameObject.SetActiveRecursively(false);
    }

    public override void Destroy()
    {
        base.Destroy();
        // Removed with a fresh delegate over the same instance and method, which compares equal to
        // the one added in Init.
        SingletonScript<Handler>.Instance.RemoveUpdateAction(new System.Action(this.Update));
    }

    /// <summary>
    /// Countdown strings are read every frame, so the labels tick without any timer of their own.
    /// </summary>
    private void Update()
    {
        if (this.offeringLtoInfo != null && this.weaponTimeLabel != null)
        {
            this.weaponTimeLabel.text = this.offeringLtoInfo.GetTimeStr();
            // The label background is hidden whenever the offer returns an empty time string.
            this.weaponTimeLabelBg.enabled = !string.IsNullOrEmpty(this.offeringLtoInfo.GetTimeStr());
            if (this.weaponTimeGo != null)
            {
                this.weaponTimeGo.SetActiveRecursively(true);
            }
        }
        else if (this.weaponTimeGo != null)
        {
            this.weaponTimeGo.SetActiveRecursively(false);
        }
        if (this.festivalLabel != null && this.festivalInfo != null)
        {
            this.festivalLabel.text = this.festivalInfo.GetTimeStr();
        }
    }

    /// <summary>
    /// Full-screen weapon view is closed before leaving, so the next state does not start with it
    /// still expanded.
    /// </summary>
    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        WeaponTextureHolder weaponTextureHolder = (WeaponTextureHolder)this.GetCompHolder("weapontexturepanel");
        if (weaponTextureHolder.fullScreen)
        {
            weaponTextureHolder.Toggle();
        }
        // The base coroutine is stepped by hand and each value is yielded on, so callers see the
        // same sequence as the base transition.
        IEnumerator baseRoutine = base.PushOut(state, messages);
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
    }

    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        WeaponTextureHolder weaponTextureHolder = (WeaponTextureHolder)this.GetCompHolder("weapontexturepanel");
        if (weaponTextureHolder.fullScreen)
        {
            weaponTextureHolder.Toggle();
        }
        IEnumerator baseRoutine = base.PopOut(state, messages);
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
    }

    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        IEnumerator baseRoutine = base.PopIn(state, messages);
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
        // Guide checks run only after the base transition has fully finished.
        this.CheckGuideInfo();
    }

    public override void OnClick(GameObject go)
    {
        Debug.Log("lumo主界面MainState OnClick ====" + go.name);
        base.OnClick(go);
        string name = go.name;
        // Buttons are tested with separate ifs rather than else-if; since names differ, at most
        // one branch matches a click.
        if ("main_playbutton".Equals(name))
        {
            MyAdvertisementManager.OnShowBannerAds(false);
            // The first of missions 0 to 2 not yet done is launched directly; e.g. with 0 done and
            // 1 not, mission 1 loads. Once all three are done, the mission list opens instead.
            if (!GameData.Instance.GetMissionInfos()[0].is_done)
            {
                PlayingSceneParam sceneParam = new PlayingSceneParam();
                sceneParam.missionInfo = GameData.Instance.GetMissionInfos()[0];
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", sceneParam);
            }
            else if (!GameData.Instance.GetMissionInfos()[1].is_done)
            {
                PlayingSceneParam sceneParam2 = new PlayingSceneParam();
                sceneParam2.missionInfo = GameData.Instance.GetMissionInfos()[1];
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", sceneParam2);
            }
            else if (!GameData.Instance.GetMissionInfos()[2].is_done)
            {
                PlayingSceneParam sceneParam3 = new PlayingSceneParam();
                sceneParam3.missionInfo = GameData.Instance.GetMissionInfos()[2];
                Singleton<DoodleLegion>.Instance.UINext<LoadingState>(new object[0]);
                Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", sceneParam3);
            }
            else
            {
                Singleton<DoodleLegion>.Instance.UINext<MissionState>(new object[0]);
            }
        }
        if ("main_weaponbutton".Equals(name))
        {
            MyAdvertisementManager.OnShowBannerAds(false);
            Singleton<DoodleLegion>.Instance.UINext<WeaponTypeState>(new object[0]);
        }
        if ("main_shopbutton".Equals(name))
        {
            Singleton<DoodleLegion>.Instance.UINext<WeaponUpgradeState>(new object[1]
            {
                WeaponDetailHolder.sWeaponInfo
            });
        }
        if ("main_moregamesbutton".Equals(name))
        {
            // Marking more-games as seen and calling Reset turns off its red dot.
            Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_MOREGAMES", true, new object[0]);
            this.Reset(new object[0]);
        }
        if ("main_dailybutton".Equals(name))
        {
            Singleton<DoodleLegion>.Instance.UINext<DailyState>(new object[0]);
        }
        // Weapon selection does not open while either full-screen platform ad is showing.
        if ("main_framebtn".Equals(name) && !DoodlePlatform.IsFullScreenShowing() && !DoodlePlatform.IsFullScreenSmallIsShowing())
        {
            Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(new object[1]
            {
                WeaponDetailHolder.sWeaponInfo
            });
        }
        // The paint screen opens only if the displayed weapon has at least one paint entry.
        if ("main_paintbtn".Equals(name) && GameData.Instance.GetPaintInfos(WeaponDetailHolder.sWeaponInfo.ID).Count > 0)
        {
            Singleton<DoodleLegion>.Instance.UINext<PaintSelectState>(new object[1]
            {
                WeaponDetailHolder.sWeaponInfo
            });
        }
        if ("main_recommendbutton".Equals(name))
        {
            Singleton<DoodleLegion>.Instance.UINext<PaymentState>(new object[1]
            {
                "Package"
            });
            // Once set, this flag stops the recommend widget's scale tween on the next Reset.
            Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_SALE", true, new object[0]);
        }
        if ("main_festivalbutton".Equals(name))
        {
            Singleton<DoodleLegion>.Instance.UINext<FestivalState>(new object[1]
            {
                this.festivalInfo
            });
        }
        // Every click, matched or not, is logged by the clicked object's name.
        Singleton<FlurryLogger>.Instance.btn_MainPage(go.name);
    }

    public override void Reset(params object[] messages)
    {
        Debug.Log("!! MainState Reset ====" + messages);
        base.Reset(messages);
        this.GetCompHolder("main_topbar").Reset(messages);
        // Only the first offer in the list is used; Init is called on it before Update reads its
        // time string.
        List<LtoInfo> offeringLtoInfosWithoutWeapon = GameData.Instance.GetOfferingLtoInfosWithoutWeapon();
        if (offeringLtoInfosWithoutWeapon.Count > 0)
        {
            this.offeringLtoInfo = offeringLtoInfosWithoutWeapon[0];
            this.offeringLtoInfo.Init();
        }
        else
        {
            this.offeringLtoInfo = null;
        }
        // These references are looked up again on each Reset, not kept from Init.
        this.weaponTimeLabel = this.GetCompHolder("mainpanel").GetComponent<UILabel>("main_recommend/main_recommendlabel");
        this.weaponTimeLabelBg = this.GetCompHolder("mainpanel").GetComponent<UISprite>("main_recommend/main_recommendlabelbg");
        this.weaponTimeGo = this.GetCompHolder("mainpanel").GetChild("main_recommend");
        ((WeaponDetailHolder)this.GetCompHolder("main_weapon_detail")).Reset(GameData.Instance.GetEquipedWeaponInfo(Random.Range(1, 4)), string.Empty, true, false, true);
        // With the MainPlay tutorial done, the first ad waits 1.5 seconds and the daily popup may
        // follow; otherwise the first ad waits only 0.1 seconds and no daily popup is shown.
        if (SniperTutorialManager.Instance.GetOrNew<MainPlay>().IsDone)
        {
            if (firstAd)
            {
                firstAd = false;
                SingletonScript<Handler>.Instance.HandleDelay((System.Action)delegate
                {
                    DoodlePlatform.ShowAds();
                }, 1.5f, true);
                // The daily popup opens if it was flagged to show or at least one day is available
                // to claim.
                if (SingletonScript<Global>.Instance.daily.show || SingletonScript<Global>.Instance.daily.GetAvailableDayCount() >= 1)
                {
                    this.ShowDaily();
                }
            }
        }
        else if (firstAd)
        {
            firstAd = false;
            SingletonScript<Handler>.Instance.HandleDelay((System.Action)delegate
            {
                DoodlePlatform.ShowAds();
            }, 0.1f, true);
        }
        if (Singleton<GameContext>.Instance.GetKvPref<bool>("TMP_MOREGAMES"))
        {
            this.GetCompHolder("mainpanel").GetComponent<UISprite>("main_moregamespanel/main_moregamered").enabled = false;
        }
        else
        {
            this.GetCompHolder("mainpanel").GetComponent<UISprite>("main_moregamespanel/main_moregamered").enabled = true;
        }
        // The second argument is the default when the key has never been stored.
        if (Singleton<GameContext>.Instance.GetKvPref<bool>("TMP_SALE", false))
        {
            this.GetCompHolder("mainpanel").GetComponent<TweenScale>("main_recommend").enabled = false;
        }
        this.festivalInfo = Singleton<FestivalManager>.Instance.GetAvailableFestival();
        // The festival entry needs both an available festival and the "daily" mission unlocked;
        // otherwise its panel is hidden.
        if (this.festivalInfo != null && GameData.Instance.IsMissionUnlock("daily"))
        {
            this.GetCompHolder("mainpanel").GetChild("main_festivalpanel").SetActiveRecursively(true);
            NGUIRes.SetSprite(this.GetCompHolder("mainpanel").GetComponent<UISprite>("main_festivalpanel/main_festivalbutton"), this.festivalInfo.icon2);
        }
        else
        {
            this.GetCompHolder("mainpanel").GetChild("main_festivalpanel").SetActiveRecursively(false);
        }
        this.CheckGuideInfo();
        // Starting the tutorial comes after the panel state above has been set up.
        if (!SniperTutorialManager.Instance.GetOrNew<MainPlay>().IsDone)
        {
            SniperTutorialManager.Instance.StartTutorial<MainPlay>(null);
        }
        // The more-games panel is hidden at the end of every Reset, after its red dot was updated
        // above.
        this.GetCompHolder("mainpanel").GetChild("main_moregamespanel").SetActiveRecursively(false);
        // The daily button is deactivated whenever it is found, so its click branch in OnClick is
        // reached only if something reactivates it.
        if ((bool)GameObject.Find("main_dailybutton"))
        {
            GameObject.Find("main_dailybutton").SetActive(false);
        }
    }

    /// <summary>
    /// Locks NGUI input for one second, then opens the daily screen only if the main panel is still
    /// the current state.
    /// </summary>
    private void ShowDaily()
    {
        SingletonScript<NGUIManager>.Instance.IsLocked = true;
        this.lockInReset = true;
        // Clearing the flag keeps the popup from being forced again on a later check.
        SingletonScript<Global>.Instance.daily.show = false;
        SingletonScript<Handler>.Instance.HandleDelay((System.Action)delegate
        {
            SingletonScript<NGUIManager>.Instance.IsLocked = false;
            // The user may have left the main panel during the delay; in that case the daily
            // screen is skipped.
            if (Singleton<DoodleLegion>.Instance.UICurrent(new object[0]).Key().Equals("MainState"))
            {
                Singleton<DoodleLegion>.Instance.UINext<DailyState>(new object[0]);
            }
        }, 1f, true);
    }

    /// <summary>
    /// Going back from the main panel always leads to the quit state, whatever value was assigned;
    /// the setter only passes the value to the base class.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return SingletonScript<NGUIManager>.Instance.GetState(typeof(QuitState).Name);
        }
        set
        {
            base.LastState = value;
        }
    }

    /// <summary>
    /// Left empty, so no base ad-show behavior runs for this panel.
    /// </summary>
    public override void OnShowAds()
    {
    }

    /// <summary>
    /// Left empty for the same reason as OnShowAds.
    /// </summary>
    public override void OnHideAds()
    {
    }
}
