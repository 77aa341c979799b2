/*
 * Drives the festival event screen. Reset takes a FestivalInfo and loads its package offers,
 * weapons and events from GameData. It picks a group of two events and fills the package panel and
 * both event detail views. SetEvent builds a per-event MissionInfo clone and hands it, with the
 * event, to the start button through NGUIClick.obj. OnClick reads that back and calls
 * MissionStart, which downloads, checks the equipped weapon against the stored recommendInfos,
 * spends energy and loads the Playing scene. UpdateUI runs as a Handler update action between Init
 * and Destroy to keep the package countdown current.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using Random = UnityEngine.Random;
using System.Linq;

public class FestivalState : AbsSniperPanelState
{
	NGUICompHolder uiHolder;
    FestivalInfo festivalInfo;
    /// <summary>
    /// The two events of the current group, shown in event_detail01 and event_detail02; Reset
    /// rebuilds this list on every call.
    /// </summary>
    List<EventInfo> eventInfos;
    List<string> eventGroups;
    /// <summary>
    /// Zero-based group index: group n covers events 2n and 2n+1 of the festival's event list. The
    /// same value selects the tab shown by Switch_Tab.
    /// </summary>
    int currentEventGroupIndex;
    /// <summary>
    /// Package offers of the festival; only the first entry is shown, counted down and bought.
    /// </summary>
    List<LtoInfo> ltoInfos;
    List<WeaponInfo> weaponInfos;
    /// <summary>
    /// Recommendations of the mission last started from its start button. MissionStart checks the
    /// equipped weapon against this list, so it must be set before a checked start.
    /// </summary>
    List<MissionInfo.RecommendInfo> recommendInfos;
    /// <summary>
    /// Countdown label of the package panel, refreshed by UpdateUI.
    /// </summary>
    UILabel packageTime;

    public FestivalState()
        : base()
    {
    }

    public override void Init()
    {
        AddCompHolder(new TopBarHolder("main_topbar"));
        AddCompHolder(new NGUICompHolder("event_01panel"));
        uiHolder = GetCompHolder("event_01panel");

        packageTime = uiHolder.GetComponent<UILabel>("event_package01/shop_time");

        // Registers UpdateUI so the countdown ticks while the state exists; Destroy removes the
        // same action.
        Handler.Instance.AddUpdateAction(UpdateUI);
    }

    public override void Destroy()
    {
        base.Destroy();

        Handler.Instance.RemoveUpdateAction(UpdateUI);
    }

    void UpdateUI()
    {
        // Refreshes only while this state is the current NGUI state and only once Reset has loaded
        // at least one offer, so it does nothing before the first Reset.
        if (NGUIManager.Instance.CurrentState is FestivalState && packageTime != null && ltoInfos != null && ltoInfos.Count > 0 && ltoInfos[0] != null)
        {
            packageTime.text = ltoInfos[0].GetTimeStr();
        }
    }

    /// <summary>
    /// Called with a FestivalInfo to load a festival. Called with no messages, as the tab buttons
    /// and MissionStart do, it redraws the current festival at the existing currentEventGroupIndex.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);

        if (messages.Length > 0)
        {
            festivalInfo = (FestivalInfo)messages[0];

            currentEventGroupIndex = 0;

            eventGroups = GameData.Instance.GetEventGroups(festivalInfo);
            ltoInfos = GameData.Instance.GetLtoInfos(festivalInfo);
            weaponInfos = GameData.Instance.GetWeaponInfos(festivalInfo);

            // Full event list of the festival; this local shadows the field, which only holds the
            // current pair.
            List<EventInfo> eventInfos = GameData.Instance.GetEventInfos(festivalInfo);
            // Picks the group of the last available event. With four events where only index 2 is
            // available, 2 / 2 gives group 1. If none is available the group stays 0.
            for (int i = 0; i < eventInfos.Count; i++)
            {
                EventInfo ei = eventInfos[i];
                if (ei.IsAvailable())
                {
                    currentEventGroupIndex = i / 2;
                }
            }
        }

        // Takes the current pair: group 1 skips two events and takes events 2 and 3. SetEvent
        // below reads both entries, so the group must hold two events.
        this.eventInfos = GameData.Instance.GetEventInfos(festivalInfo).Skip(currentEventGroupIndex * 2).Take(2).ToList();

        uiHolder.GetComponent<UILabel>("event_title").text = festivalInfo.description;
        uiHolder.GetComponent<UISwitcher>("_UI/Switch_Tab").Switch(currentEventGroupIndex);

        // The package panel is shown only while the first offer's weapon is not yet owned.
        if (ltoInfos != null && ltoInfos.Count > 0 && !ltoInfos[0].IsWeaponOwned())
        {
            uiHolder.GetChild("event_package01").SetActiveRecursively(true);
            SetPackage(ltoInfos[0], uiHolder.GetChild("event_package01"));
        }
        else
        {
            uiHolder.GetChild("event_package01").SetActiveRecursively(false);
        }

        // The third argument is the int stored under the event's condition key; SetEvent uses it
        // to choose and scale the mission.
        SetEvent(eventInfos[0], uiHolder.GetChild("event_detail01"), Singleton<GameContext>.Instance.GetKvPref<int>(eventInfos[0].GetConditionKey()));
        SetEvent(eventInfos[1], uiHolder.GetChild("event_detail02"), Singleton<GameContext>.Instance.GetKvPref<int>(eventInfos[1].GetConditionKey()));

        // Each finished but unrewarded event is rewarded here. The UI is locked, and half a second
        // later it is unlocked, the rewarded weapon equipped and RewardState opened. Two such
        // events schedule two delays.
        foreach (EventInfo eventInfo in eventInfos)
        {
            if (eventInfo.IsDone() && !eventInfo.IsRewarded())
            {
                // Reward returns the granted item, whose ID is then used as the weapon ID.
                ItemInfo info = eventInfo.Reward();
                NGUIManager.Instance.IsLocked = true;
                Handler.Instance.HandleDelay(delegate
                {
                    NGUIManager.Instance.IsLocked = false;
                    GameData.Instance.SetEquipedWeaponInfo(GameData.Instance.GetWeaponInfo(info.ID));
                    Singleton<DoodleLegion>.Instance.UINext<RewardState>(info.name, info);
                }, 0.5f);
            }
        }
    }

    /// <summary>
    /// Fills the package panel from one offer. price is either "USD", shown with a dollar sign and
    /// no currency icon, or the key of an item used as currency, whose icon is shown next to the
    /// amount.
    /// </summary>
    void SetPackage(LtoInfo ltoInfo, GameObject packageView)
    {
        uiHolder.GetComponent<UILabel>("event_package01/shop_packgetitle01")
            .text = ltoInfo.name;

        uiHolder.GetComponent<UILabel>("event_package01/shop_details")
            .text = ltoInfo.description;
        if (ltoInfo.price.Equals("USD"))
        {
            uiHolder.GetComponent<UILabel>("event_package01/shop_nub03")
                .text = "$" + ltoInfo.price_count;
            uiHolder.GetComponent<UISprite>("event_package01/shop_gold").enabled = false;
        }
        else
        {
            uiHolder.GetComponent<UILabel>("event_package01/shop_nub03")
                .text = ltoInfo.price_count.ToString();

            UISprite icon = uiHolder.GetComponent<UISprite>("event_package01/shop_gold");
            icon.enabled = true;
            NGUIRes.SetSprite(icon, GameData.Instance.GetItemInfo(ltoInfo.price).icon);
        }

        NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("event_package01/shop_packge01")
            , ltoInfo.icon);
    }

    /// <summary>
    /// Fills one event detail view; only event_type 1 is handled, and other types leave the view as
    /// it was. index is the stored progress value passed by Reset.
    /// </summary>
    void SetEvent(EventInfo eventInfo, GameObject eventView, int index)
    {
        switch (eventInfo.event_type)
        {
            case 1:
                char[] splitChar = new char[] { ',' };
                // event_params is a comma-separated list of mission keys. index % 3 cycles through
                // the first three: progress 0, 3 and 6 use the first key, and 4 uses the second.
                string[] mission = eventInfo.event_params.Split(splitChar);
                // The clone keeps the MissionInfo held by GameData from taking the limits set
                // below.
                MissionInfo missionInfo = ClassHelper.DeepClone<MissionInfo>(GameData.Instance.GetMissionInfo(mission[index % 3]));
                // Limits rise with progress along quadratics and are truncated to int. Index 0
                // gives damage 18 and reload 29. Index 10 gives -1.09 + 12 + 18.8 = 29.71, so 29,
                // and -0.09 + 6.5 + 29.35 = 35.76, so 35.
                missionInfo.damage_lmt = (int)(-0.0109f * index * index + 1.2f * index + 18.8f);
                missionInfo.reload_lmt = (int)(-0.0009f * index * index + 0.65f * index + 29.35f);
                // Progress text is appended only while the event is available.
                eventView.transform.Find("mission_panelmission/mission_title").GetComponent<UILabel>().text =
                    !eventInfo.IsAvailable() ? eventInfo.name : eventInfo.name + eventInfo.GetProgressStr();
                eventView.transform.Find("mission_panelmission/mission_missoninfo").GetComponent<UILabel>().text =
                    eventInfo.description;
                NGUIRes.SetSprite(eventView.transform.Find("mission_panelmission/event_icon")
                    .GetComponent<UISprite>(), eventInfo.icon);
                // The start button carries the mission and its event; OnClick reads them back from
                // an object array in this order.
                eventView.transform.Find("mission_startpanel/mission_startbutton").GetComponent<NGUIClick>().obj =
                    new object[] { missionInfo, eventInfo };

                eventView.transform.Find("mission_panelmission/event_icon").GetComponent<NGUIClick>().obj =
                    eventInfo;

                // Expiry is judged against the server time held by FestivalManager.
                bool expired = eventInfo.IsExpired(Singleton<FestivalManager>.Instance.serverNow);
                // Before the event starts, and while it has not expired, the label shows the start
                // time; otherwise it shows the deadline.
                eventView.transform.Find("mission_panelmission/mission_time").GetComponent<UILabel>().text =
                    !eventInfo.IsAvailable() && !expired ? eventInfo.GetStartStr() : eventInfo.GetDeadlineStr();
                if (expired)
                {
                    eventView.transform.Find("mission_panelmission/mission_time").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_expired").gameObject.SetActiveRecursively(true);
                }
                else
                {
                    eventView.transform.Find("mission_panelmission/mission_time").gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_expired").gameObject.SetActiveRecursively(false);
                }

                // Exactly one of the three action panels ends up active: complete when done, get
                // when not yet available, start otherwise.
                if (eventInfo.IsDone())
                {
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(true);
                }
                else if (!eventInfo.IsAvailable())
                {
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(false);
                    // The get button carries the event so OnClick can open its reward weapon.
                    eventView.transform.Find("mission_getpanel/mission_getbutton").GetComponent<NGUIClick>().obj = eventInfo;
                }
                else if (!eventInfo.IsDone())
                {
                    eventView.transform.Find("mission_startpanel").gameObject.SetActiveRecursively(true);
                    eventView.transform.Find("mission_getpanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_completepanel").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_startpanel/mission_startenergycount").GetComponent<UILabel>()
                        .text = missionInfo.energy_cost.ToString();
                }

                // Recommendation slots are shown only for available events; SetRecommendInfos then
                // decides which of the three slots are enabled.
                if (eventInfo.IsAvailable())
                {
                    eventView.transform.Find("mission_panelmission/mission_recommend1").gameObject.SetActiveRecursively(
                        true);
                    eventView.transform.Find("mission_panelmission/mission_recommend01").gameObject.SetActiveRecursively(
                        true);
                    eventView.transform.Find("mission_panelmission/mission_recommend02").gameObject.SetActiveRecursively(
                        true);
                    eventView.transform.Find("mission_panelmission/mission_recommend03").gameObject.SetActiveRecursively(
                        true);
                    eventView.transform.Find("mission_panelmission/mission_recommend01count").gameObject
                        .SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend02count").gameObject
                        .SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_recommend03count").gameObject
                        .SetActiveRecursively(true);
                    eventView.transform.Find("mission_panelmission/mission_frame102").gameObject.SetActiveRecursively(true);
                    SetRecommendInfos(missionInfo, eventView);
                }
                else
                {
                    eventView.transform.Find("mission_panelmission/mission_recommend1").gameObject.SetActiveRecursively(
                        false);
                    eventView.transform.Find("mission_panelmission/mission_recommend01").gameObject.SetActiveRecursively(
                        false);
                    eventView.transform.Find("mission_panelmission/mission_recommend02").gameObject.SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend03").gameObject.SetActiveRecursively(
                        false);
                    eventView.transform.Find("mission_panelmission/mission_recommend01count").gameObject
                        .SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend02count").gameObject
                        .SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_recommend03count").gameObject
                        .SetActiveRecursively(false);
                    eventView.transform.Find("mission_panelmission/mission_frame102").gameObject.SetActiveRecursively(false);
                }


                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Fills up to three recommendation slots from the mission's list. Values are compared with the
    /// equipped weapon of the mission's type after WeaponInfoCalc.
    /// </summary>
    void SetRecommendInfos(MissionInfo missionInfo, GameObject view)
    {
        List<MissionInfo.RecommendInfo> recommendInfos =
            missionInfo.GetRecommendInfos();
        WeaponInfo weaponInfo = GameData.Instance.WeaponInfoCalc(GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type));

        MissionInfo.RecommendInfo max = null;
        // Slot 3 is fetched ahead of the loop because it is redrawn after the loop for item
        // recommendations.
        UISprite icon3 = view.transform.Find("mission_panelmission/mission_recommend0" + 3)
            .GetComponent<UISprite>();
        UILabel ul3 =
            view.transform.Find(string.Format("mission_panelmission/mission_recommend0{0}count", 3))
                .GetComponent<UILabel>();
        for (int i = 0; i < 3; i++)
        {
            UISprite icon = view.transform.Find("mission_panelmission/mission_recommend0" + (i + 1))
                .GetComponent<UISprite>();
            UILabel ul =
                view.transform.Find(string.Format("mission_panelmission/mission_recommend0{0}count", (i + 1)))
                    .GetComponent<UILabel>();
            // Stat recommendations have keys containing KEY_. Slot i shows entry i, and slots
            // beyond the end of the list are hidden.
            if (i < recommendInfos.Count && recommendInfos[i].key.Contains("KEY_"))
            {
                MissionInfo.RecommendInfo recommendInfo = recommendInfos[i];
                icon.enabled = true;
                ul.enabled = true;

                // Red wins over yellow: 2 if CheckRed returns a message, else 1 if CheckYellow
                // does, else 0.
                int checkType = 0;
                if (!string.IsNullOrEmpty(weaponInfo.CheckRed(recommendInfo)))
                {
                    checkType = 2;
                }
                else if (!string.IsNullOrEmpty(weaponInfo.CheckYellow(recommendInfo)))
                {
                    checkType = 1;
                }
                switch (recommendInfo.key)
                {
                    case "KEY_DAMAGE":
                        icon.spriteName = "gunstyle_05";
                        SetRecommendColor(ul, weaponInfo.GetDamageCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_RELOAD":
                        icon.spriteName = "gunstyle_03";
                        SetRecommendColor(ul, weaponInfo.GetReloadCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_ZOOM":
                        icon.spriteName = "gunstyle_02";
                        SetRecommendColor(ul, weaponInfo.GetZoomCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_STABILITY":
                        icon.spriteName = "gunstyle_04";
                        SetRecommendColor(ul, weaponInfo.GetStabilityCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_CART":
                        icon.spriteName = "gunstyle_01";
                        SetRecommendColor(ul, weaponInfo.GetCartCurrent(), recommendInfo.value, checkType);
                        break;
                    // A KEY_ key not matched above is looked up as an item. The label turns green
                    // once the owned count reaches the required value.
                    default:
                        ItemInfo info = GameData.Instance.GetItemInfo(recommendInfo.key);
                        NGUIRes.SetSprite(icon, info.icon);
                        if (info.count >= recommendInfo.value)
                        {
                            ul.color = Color.green;
                        }
                        else
                        {
                            ul.color = Color.yellow;
                        }
                        ul.text = "1";
                        break;
                }
            }
            else if (i < recommendInfos.Count && !recommendInfos[i].key.Contains("KEY_"))
            {
                icon.enabled = false;
                ul.enabled = false;


                MissionInfo.RecommendInfo recommendInfo = recommendInfos[i];
                ItemInfo info = GameData.Instance.GetItemInfo(recommendInfo.key);
                NGUIRes.SetSprite(icon, info.icon);
                if (info.count >= recommendInfo.value)
                {
                    ul.color = Color.green;
                }
                else
                {
                    ul.color = Color.yellow;
                }
                ul.text = "1";
                max = recommendInfo;
            }
            else
            {
                icon.enabled = false;
                ul.enabled = false;
            }
        }
        if (max != null)
        {
            ItemInfo info = GameData.Instance.GetItemInfo(max.key);
            NGUIRes.SetSprite(icon3, info.icon);
            if (info.count >= max.value)
            {
                ul3.color = Color.green;
            }
            else
            {
                ul3.color = Color.yellow;
            }
            ul3.text = "1";
            icon3.enabled = true;
            ul3.enabled = true;
        }
    }
    /// <summary>
    /// Colours the label by checkType (0 green, 1 yellow, 2 the style's red; other values leave the
    /// colour) and shows the target value.
    /// </summary>
    void SetRecommendColor(UILabel ul, int currentValue, int targetValue, int checkType)
    {
        switch (checkType)
        {
            case 0:
                ul.color = Color.green;
                break;
            case 1:
                ul.color = Color.yellow;
                break;
            case 2:
                ul.color = UIStyleManager.Instance.GetColor("Color_Red_01");
                break;
        }
        ul.text = targetValue.ToString();
    }

    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        switch (go.name)
        {
            // Buys the first package offer. A successful non-USD purchase reloads the festival and
            // shows the granted items, and a failed one only reloads. A successful USD purchase
            // does nothing further here.
            case "shop_goldbtn03":
                LtoInfo ltoInfo = ltoInfos[0];
                bool flag = GameData.Instance.BuyLtoInfo(ltoInfo);
                if (flag && !ltoInfo.price.Equals("USD"))
                {
                    Reset(festivalInfo);
                    Singleton<DoodleLegion>.Instance.UINext<RewardState>(ltoInfo.name,
                        GameData.Instance.GetItemInfos(ltoInfo));
                    Singleton<FlurryLogger>.Instance.LTO(ltoInfo.name);
                }
                else if (!flag)
                {
                    Reset(festivalInfo);
                }
                break;
            // Reads back the array set in SetEvent. Storing recommendInfos here is what
            // MissionStart's check uses, and sEventKey records which event the mission counts
            // toward.
            case "mission_startbutton":
                MissionInfo missionInfo =
                    (MissionInfo)((object[])go.GetComponent<NGUIClick>().obj)[0];
                EventInfo eventInfo =
                    (EventInfo)((object[])go.GetComponent<NGUIClick>().obj)[1];
                GameContext.sEventKey = eventInfo.GetConditionKey();
                recommendInfos = missionInfo.GetRecommendInfos();
                lastMissionInfo = missionInfo;
                MissionStart(missionInfo);
                break;
            // The event icon and the get button both open the reward weapon in WeaponSelectState
            // together with all festival weapons.
            case "event_icon":
                EventInfo eventInfo3 = (EventInfo)go.GetComponent<NGUIClick>().obj;
                WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(eventInfo3.reward_id);
                Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(weaponInfo, weaponInfos);
                break;
            case "mission_getbutton":
                EventInfo eventInfo2 = (EventInfo)go.GetComponent<NGUIClick>().obj;
                WeaponInfo weaponInfo2 = GameData.Instance.GetWeaponInfo(eventInfo2.reward_id);
                Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(weaponInfo2, weaponInfos);
                break;
            // Tabs set the group and redraw without messages, so Reset keeps this index instead of
            // recomputing it.
            case "event_tab01_button":
                currentEventGroupIndex = 0;
                Reset();
                break;
            case "event_tab02_button":
                currentEventGroupIndex = 1;
                Reset();
                break;
            default:
                break;
        }

        // Logged after every click, including names not handled above.
        Singleton<FlurryLogger>.Instance.Soccer(go.name,
            Singleton<GameContext>.Instance.st_soccer_event1_complete.ToString(),
            Singleton<GameContext>.Instance.st_soccer_event2_complete.ToString(),
            Singleton<GameContext>.Instance.st_soccer_event3_complete.ToString(),
            Singleton<GameContext>.Instance.st_soccer_event4_complete.ToString());

    }

    /// <summary>
    /// Does nothing while the mission is downloading or when it is locked. A mission not yet
    /// downloaded starts its download and redraws instead of starting. With check true, the
    /// equipped weapon is tested against recommendInfos, and any message opens RecommendState
    /// instead of starting.
    /// </summary>
    public void MissionStart(MissionInfo missionInfo, bool check = true)
    {
        if (missionInfo.IsDownloading())
        {
            return;
        }
        else if (!missionInfo.IsDownloaded())
        {
            missionInfo.Download();
            Reset();
            return;
        }
        else if (missionInfo.is_locked)
        {
            return;
        }
        WeaponInfo weaponInfo = GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type);
        if (check)
        {
            int needAddPartCount = 0;
            string checkMessage = weaponInfo.Check(recommendInfos, out needAddPartCount);
            if (!string.IsNullOrEmpty(checkMessage))
            {
                Singleton<DoodleLegion>.Instance.UINext<RecommendState>(weaponInfo, recommendInfos);
                return;
            }
        }
        // On success the Playing scene loads behind LoadingState; if energy is short, EnergyState
        // opens instead.
        if (GameData.Instance.CostEnergy(missionInfo.energy_cost))
        {
            PlayingSceneParam param3 = new PlayingSceneParam();
            param3.missionInfo = missionInfo;
            Singleton<DoodleLegion>.Instance.UINext<LoadingState>();
            Singleton<DoodleLegion>.Instance.SceneLoadAsync("Playing", "Loading", param3);
            NGUIManager.Instance.IsLocked = true;

            // is_done separates retries from first starts in the log.
            if (missionInfo.is_done)
            {
                Singleton<FlurryLogger>.Instance.Mission_Retry_Start(missionInfo.ID);
            }
            else
            {
                Singleton<FlurryLogger>.Instance.Mission_First_Start(missionInfo.ID);
            }
        }
        else
        {
            Singleton<DoodleLegion>.Instance.UINext<EnergyState>();
        }
    }

    public override void OnShowAds()
    {
    }

    public override void OnHideAds()
    {
    }

    /// <summary>
    /// Mission last started from a start button, set in OnClick before MissionStart.
    /// </summary>
    public MissionInfo lastMissionInfo;
}
