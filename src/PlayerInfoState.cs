/*
 * Drives a four-page player screen (stats, achievements, daily challenges and VIP tiers) whose tab
 * buttons all route through ShowPage. Init registers six UI holders and seeds the VIP list and
 * browsing offset from GameData. OnClick maps button names to page changes, weapon-upgrade and
 * payment screens, VIP paging and reward claiming. ShowPage records the chosen page in
 * lastPageInfo, refreshes badge sprites, toggles panels and fills the page from GameData and
 * GameContext, then calls OnShowAds, which reads lastPageInfo to pick the feature view. Reset
 * re-enters ShowPage with the page passed as its first message, or the last page shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

public class PlayerInfoState : AbsSniperPanelState
{
    /// <summary>
    /// Each value's underlying integer (PlayerInfo 0, Achieve 1, DailyChallenge 2, Vip 3) is passed
    /// to the tab switcher as its index, so the order must match the tabs.
    /// </summary>
    public enum PageInfo
    {
        PlayerInfo,
        Achieve,
        DailyChallenge,
        Vip
    }

    /// <summary>
    /// Index of the VIP tier being browsed on the VIP page, kept within 0 to vipInfos.Count-1 by
    /// the arrow handlers.
    /// </summary>
    private int vipOffset;

    private List<VipInfo> vipInfos;

    /// <summary>
    /// Realtime of the last accepted reward claim. It starts at 0, so a claim made more than half a
    /// second after startup is accepted.
    /// </summary>
    private float lastRewardTime;

    /// <summary>
    /// Defaults to PlayerInfo (value 0), so a Reset with no messages before any page is shown opens
    /// the player info page.
    /// </summary>
    private PageInfo lastPageInfo;

    public PlayerInfoState()
    {
    }

    /// <summary>
    /// The GetCompHolder lookups elsewhere in this class use exactly these six names.
    /// </summary>
    public override void Init()
    {
        AddCompHolder(new NGUICompHolder("playerinfotabpanel", new Vector2(.5f, .5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("playerinfopanel", new Vector2(.5f, .5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("achievepanel", new Vector2(.5f, .5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("dailychallengepanel", new Vector2(.5f, .5f), Vector2.one));
        AddCompHolder(new NGUICompHolder("VIPpanel", new Vector2(.5f, .5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(.5f, .5f), Vector2.one, false));

        // Pairs with the EventUnregister in Destroy, so the callback is not left registered after
        // this state is gone.
        Singleton<DoodleLegion>.Instance.EventRegister<VipInfo>(this.OnVipInfo);

        vipInfos = GameData.Instance.GetVipInfos();
        // Browsing starts at the player's current tier, and OnVipInfo is then run once with that
        // tier.
        vipOffset = GameData.Instance.GetCurrentVipInfoIndex();

        this.OnVipInfo(GameData.Instance.GetCurrentVipInfo());
    }

    public override void Destroy()
    {
        base.Destroy();

        Singleton<DoodleLegion>.Instance.EventUnregister<VipInfo>(this.OnVipInfo);
        
    }

    public override void OnClick(GameObject go)
    {
        Debug.Log("sasa--PlayerInfoState--OnClick:"+go.name);
        base.OnClick(go);

        // Dispatch is by GameObject name, so renaming a button in the prefab silently disables its
        // case here.
        switch (go.name)
        {
            case "playerinfo_btn06":
                this.ShowPage(PageInfo.PlayerInfo);
                break;
            case "playerinfo_btn07":
                this.ShowPage(PageInfo.Achieve);
                break;
            case "playerinfo_btn08":
                this.ShowPage(PageInfo.DailyChallenge);
                break;
            case "playerinfo_btn09":
                this.ShowPage(PageInfo.Vip);
                break;

            case "playerinfo_btn10":
                // All three equipped-weapon buttons share one name, so the parent panel's name
                // picks slot 1, 2 or 3. A button under any other parent does nothing.
                switch (go.transform.parent.name)
                {
                    case "playerinfo_panelweapon01":
                        Singleton<DoodleLegion>.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetEquipedWeaponInfo(1));
                        break;
                    case "playerinfo_panelweapon02":
                        Singleton<DoodleLegion>.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetEquipedWeaponInfo(2));
                        break;
                    case "playerinfo_panelweapon03":
                        Singleton<DoodleLegion>.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetEquipedWeaponInfo(3));
                        break;
                }

                break;

            case "VIP_goldbtn03":
                Singleton<DoodleLegion>.Instance.UINext<PaymentState>("item02");
                break;

            case "arrow_left":
            case "arrow_leftbg":
                this.vipOffset--;

                // Clamp after stepping. With 5 tiers, left from 0 gives -1, Min(4,-1) = -1 and
                // Max(0,-1) = 0. Right from 4 gives Min(4,5) = 4. With an empty list, Count-1 is
                // -1 and the result is 0.
                vipOffset = Mathf.Max(0,Mathf.Min(vipInfos.Count-1,vipOffset));

                // Reset with no messages reopens lastPageInfo, so the VIP page is redrawn for the
                // new offset.
                this.Reset();

                break;

            case "arrow_right":
            case "arrow_rightbg":
                this.vipOffset++;

                vipOffset = Mathf.Max(0,Mathf.Min(vipInfos.Count-1,vipOffset));

                this.Reset();

                break;

            case "achieve_goldbtn03":
                // Debounce on unscaled time. Clicks at 10.0 and 10.3 differ by 0.3, so the second
                // is ignored and lastRewardTime stays 10.0, letting a click at 10.6 through.
                if (Time.realtimeSinceStartup - lastRewardTime > .5f)
                {

                    this.lastRewardTime = Time.realtimeSinceStartup;

                    // The reward button carries the list entry it was built for in NGUIClick.obj,
                    // and that entry's type picks the achievement or daily-challenge path.
                    NGUIClick nGUIClick = go.GetComponent<NGUIClick>();

                    if (nGUIClick.obj is AchievementInfo)
                    {
                        AchievementInfo achievementInfo = (AchievementInfo)nGUIClick.obj;

                        // The entry is flagged rewarded and persisted before the items are
                        // granted, so a second claim on the same entry fails this check.
                        if (!achievementInfo.is_rewarded)
                        {
                            achievementInfo.is_rewarded = true;

                            GameData.Instance.Update<AchievementInfo>(achievementInfo);

                            GameData.Instance.UpdateItemInfo(achievementInfo.reward_id,achievementInfo.reward_count,true);


                            // Refreshes the achievement page, so the list and badge sprite reflect
                            // the claimed state before the reward popup opens.
                            Reset(PageInfo.Achieve);

                            // The popup gets a one-element list, with the icon taken from the
                            // item's GameData entry and the count from the achievement.
                            List<ItemInfo> rewards = new List<ItemInfo>();

                            ItemInfo reward = new ItemInfo();
                            reward.ID = achievementInfo.reward_id;
                            reward.icon = GameData.Instance.GetItemInfo(achievementInfo.reward_id).icon;
                            reward.count = achievementInfo.reward_count;

                            rewards.Add(reward);

                            Singleton<DoodleLegion>.Instance.UINext<RewardState>("REWARD",rewards);

                            Singleton<FlurryLogger>.Instance.Achievement(achievementInfo.id);

                        }

                    }
                    else if (nGUIClick.obj is DailyChallengeInfo)
                    {
                        DailyChallengeInfo dailyChallengeInfo = (DailyChallengeInfo)nGUIClick.obj;

                        // Mirrors the achievement path: flag, persist, grant, refresh the
                        // daily-challenge page, show the single reward, then log the task id.
                        if (!dailyChallengeInfo.is_rewarded)
                        {
                            dailyChallengeInfo.is_rewarded = true;

                            GameData.Instance.Update<DailyChallengeInfo>(dailyChallengeInfo);

                            GameData.Instance.UpdateItemInfo(dailyChallengeInfo.reward_id,dailyChallengeInfo.reward_count,true);

                            Reset(PageInfo.DailyChallenge);

                            List<ItemInfo> rewards = new List<ItemInfo>();

                            ItemInfo reward = new ItemInfo();
                            reward.ID = dailyChallengeInfo.reward_id;
                            reward.icon = GameData.Instance.GetItemInfo(dailyChallengeInfo.reward_id).icon;
                            reward.count = dailyChallengeInfo.reward_count;

                            rewards.Add(reward);

                            Singleton<DoodleLegion>.Instance.UINext<RewardState>("REWARD", rewards);

                            Singleton<FlurryLogger>.Instance.Daily_Task(dailyChallengeInfo.id);

                        }

                    }

                }

                break;
        }
    }

    /// <summary>
    /// If a message is supplied, the first one must be a boxed PageInfo or the cast below throws.
    /// The same messages are also passed to the top bar's Reset.
    /// </summary>
    public override void Reset(params System.Object[] messages)
    {
        SingletonScript<NGUIManager>.Instance.IsLocked = false;

        ((TopBarHolder)GetCompHolder("main_topbar")).Reset(messages);

        PageInfo pageInfo = (PageInfo)(messages.Length > 0 ? messages[0] : this.lastPageInfo);

        this.ShowPage(pageInfo);

        // The NGUIManager unlock is repeated 0.3 seconds later through the Handler delay.
        SingletonScript<Handler>.Instance.HandleDelay(delegate
        {
            SingletonScript<NGUIManager>.Instance.IsLocked = false;
                                                        }, .3f, true);
    }

    private void ShowPage(PageInfo pageInfo)
    {
        // Stored first because OnShowAds, called at the end, chooses the feature view from
        // lastPageInfo.
        this.lastPageInfo = pageInfo;

        NGUICompHolder playerinfoPanel = (NGUICompHolder)GetCompHolder("playerinfotabpanel");
        
        UISwitcher switcher = playerinfoPanel.GetComponent<UISwitcher>("_UI/Switch_Tab");

        AchievementAdapter achievementAdapter = this.GetCompHolder("achievepanel").go.GetComponent<AchievementAdapter>();
        
        DailyChallengeAdapter dailyChallengeAdapter = this.GetCompHolder("dailychallengepanel").go.GetComponent<DailyChallengeAdapter>();

        // The red marker sprites on the achievement and daily-challenge tabs are refreshed on
        // every page change, whichever page is being shown.
        if (GameData.Instance.IsAvailableAchievement())
        {
            playerinfoPanel.GetComponent<UISprite>("playerinfo_stylebtn02/playerinfo_red").enabled = true;
        }
        else
        {
            playerinfoPanel.GetComponent<UISprite>("playerinfo_stylebtn02/playerinfo_red").enabled = false;
        }

        if (GameData.Instance.IsAvailableDailyChallenge())
        {
            playerinfoPanel.GetComponent<UISprite>("playerinfo_stylebtn03/playerinfo_red").enabled = true;
        }
        else
        {
            playerinfoPanel.GetComponent<UISprite>("playerinfo_stylebtn03/playerinfo_red").enabled = false;
        }

        switch (pageInfo)
        {
            case PageInfo.Achieve:

                GetCompHolder("playerinfopanel").go.SetActiveRecursively(false);
                GetCompHolder("achievepanel").go.SetActiveRecursively(true);
                GetCompHolder("dailychallengepanel").go.SetActiveRecursively(false);
                GetCompHolder("VIPpanel").go.SetActiveRecursively(false);

                // The adapter is refilled from GameData and rebuilt. Every NGUIClick under its
                // root is then cleared and wired to this state's handlers, so the rebuilt reward
                // buttons reach the achieve_goldbtn03 case in OnClick.
                achievementAdapter.Items = GameData.Instance.GetAchievementInfos();
                achievementAdapter.Reset();

                foreach (NGUIClick nGUIClick in achievementAdapter.rootTrans.GetComponentsInChildren<NGUIClick>())
                {
                    nGUIClick.ClearListener();
                    nGUIClick.onOriginClick += OnClick;
                    nGUIClick.onDrag += OnDrag;
                    nGUIClick.onPress += OnPress;
                    nGUIClick.onHover += OnHover;
                }

                // (int)Achieve is 1, selecting the second tab.
                switcher.Switch((int)pageInfo);

                break;

            case PageInfo.DailyChallenge:

                GetCompHolder("playerinfopanel").go.SetActiveRecursively(false);
                GetCompHolder("achievepanel").go.SetActiveRecursively(false);
                GetCompHolder("dailychallengepanel").go.SetActiveRecursively(true);
                GetCompHolder("VIPpanel").go.SetActiveRecursively(false);

                dailyChallengeAdapter.Items = GameData.Instance.GetDailyChallenges();
                dailyChallengeAdapter.Reset();

                foreach (NGUIClick nGUIClick in dailyChallengeAdapter.rootTrans.GetComponentsInChildren<NGUIClick>())
                {
                    nGUIClick.ClearListener();
                    nGUIClick.onOriginClick += OnClick;
                    nGUIClick.onDrag += OnDrag;
                    nGUIClick.onPress += OnPress;
                    nGUIClick.onHover += OnHover;
                }

                switcher.Switch((int)pageInfo);

                break;

            case PageInfo.Vip:
                {
                    this.GetCompHolder("playerinfopanel").go.SetActiveRecursively(false);
                    this.GetCompHolder("achievepanel").go.SetActiveRecursively(false);
                    this.GetCompHolder("dailychallengepanel").go.SetActiveRecursively(false);
                    this.GetCompHolder("VIPpanel").go.SetActiveRecursively(true);

                    // Progress toward the next tier. For example, 150 of 300 points shows
                    // "150/300" and a fill of 0.5. The * 1f forces float division, so 150/300 does
                    // not truncate to 0.
                    var vipPoints = Singleton<GameContext>.Instance.st_vippoint;
                    var nextVipPoints = GameData.Instance.GetNextVipInfo().vip_point;

                    this.GetCompHolder("VIPpanel").GetComponent<UILabel>("VIP_itempanel01/VIP_levellabel").text = vipPoints+"/"+nextVipPoints;
                    this.GetCompHolder("VIPpanel").GetComponent<UISprite>("VIP_itempanel01/VIP_progress").fillAmount = ((vipPoints) * 1f / nextVipPoints);

                    // The pair shown is the browsed tier and the one after it, both looked up by
                    // offset rather than taken from vipInfos.
                    VipInfo vipInfo = GameData.Instance.GetVipInfoOffset(this.vipOffset);
                    VipInfo nextVipInfo = GameData.Instance.GetVipInfoOffset(this.vipOffset+1);
                    
                    this.SetVipInfo(this.GetCompHolder("VIPpanel").GetChild("VIP_current"), vipInfo, false);

                    // When the lookup for vipOffset+1 yields the same entry as vipOffset (compared
                    // with ==), the pair is treated as the top tier: the next card is titled
                    // "Max", and the current card and arrow are hidden.
                    this.SetVipInfo(this.GetCompHolder("VIPpanel").GetChild("VIP_next"), nextVipInfo, vipInfo == nextVipInfo);

                    if (vipInfo == nextVipInfo)
                    {
                        this.GetCompHolder("VIPpanel").GetChild("VIP_current").SetActiveRecursively(false);
                        this.GetCompHolder("VIPpanel").GetChild("arrow").SetActiveRecursively(false);
                        
                        // Moves the lone remaining card to the horizontal middle (0.5); the
                        // two-card layout puts it at 0.75.
                        this.GetCompHolder("VIPpanel").GetComponent<UIAnchor>("VIP_next").relativeOffset.x = .5f;
                    }
                    else
                    {
                        this.GetCompHolder("VIPpanel").GetChild("VIP_current").SetActiveRecursively(true);
                        this.GetCompHolder("VIPpanel").GetChild("arrow").SetActiveRecursively(true);

                        this.GetCompHolder("VIPpanel").GetComponent<UIAnchor>("VIP_next").relativeOffset.x = .75f;
                    }

                    // Logs the key of the state that was active before the current one when the
                    // VIP page opens, so each visit to this page sends one event.
                    Singleton<FlurryLogger>.Instance.open_Vip(SingletonScript<NGUIManager>.Instance.CurrentState.LastState.Key());

                    switcher.Switch((int)pageInfo);

                    break;
                }
            default:

                GetCompHolder("playerinfopanel").go.SetActiveRecursively(true);
                GetCompHolder("achievepanel").go.SetActiveRecursively(false);
                GetCompHolder("dailychallengepanel").go.SetActiveRecursively(false);
                GetCompHolder("VIPpanel").go.SetActiveRecursively(false);

                // Both stats labels use format strings from GameContext, each filled with seven
                // counters as arguments {0} through {6}.
                GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_info101").text = string.Format(Singleton<GameContext>.Instance.missionreport_l,
                    Singleton<GameContext>.Instance.st_enemy_killed_total,
                    Singleton<GameContext>.Instance.st_headshot_total,

                    Singleton<GameContext>.Instance.st_explode_killed,
                    Singleton<GameContext>.Instance.st_sniper_killed,
                    Singleton<GameContext>.Instance.st_assault_killed,
                    Singleton<GameContext>.Instance.st_pistol_killed,
                    Singleton<GameContext>.Instance.st_quick_killed
                    );

                GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_info102").text = string.Format(Singleton<GameContext>.Instance.missionreport_r,

                   Singleton<GameContext>.Instance.st_time_played,
                   Singleton<GameContext>.Instance.st_mission_complete,
                   Singleton<GameContext>.Instance.st_bucks_earned,
                   Singleton<GameContext>.Instance.st_weapon_owned,
                   Singleton<GameContext>.Instance.st_powerup_used,
                   Singleton<GameContext>.Instance.st_gold_spent,
                   Singleton<GameContext>.Instance.st_highest_rating
                );

                var levelupeExp = GameData.Instance.GetItemInfo("itemexp").count;

                var curLevelup = GameData.Instance.GetCurrentLevelup();
                var nextLevelup = GameData.Instance.GetNextLevelup();
                
                // The rank name comes from the current level-up entry.
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_playername1").text = curLevelup.rank;

                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_vip_level").text = GameData.Instance.GetVipName();

                // A fixed prefix is placed before the same VIP name used on the label above.
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_vip_level1").text =   "贵宾 " + GameData.Instance.GetVipName();

                var currentVipPoints = Singleton<GameContext>.Instance.st_vippoint;

                var nextLevelPoints = GameData.Instance.GetNextVipInfo().vip_point;

                // Same points-over-next-tier ratio as on the VIP page, drawn as this page's VIP
                // bar.
                this.GetCompHolder("playerinfopanel").GetComponent<UISprite>("playerinfo_progressvip").fillAmount = ((currentVipPoints * 1f / nextLevelPoints));

                // A fixed prefix followed by the current level number.
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_levellabel").text = "等级." + curLevelup.level; 

                this.GetCompHolder("playerinfopanel").GetComponent<UISprite>("playerinfo_progress").fillAmount = GameData.Instance.GetLevelupProgress();

                // The equipped weapons in slots 1 to 3 fill the three panels whose buttons OnClick
                // maps to the same slots.
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_panelweapon101/playerinfo_panelweapon01/playerinfo_packgetitle02").text = GameData.Instance.GetEquipedWeaponInfo(1).name;
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_panelweapon101/playerinfo_panelweapon02/playerinfo_packgetitle02").text = GameData.Instance.GetEquipedWeaponInfo(2).name;
                this.GetCompHolder("playerinfopanel").GetComponent<UILabel>("playerinfo_panelweapon101/playerinfo_panelweapon03/playerinfo_packgetitle02").text = GameData.Instance.GetEquipedWeaponInfo(3).name;

                switcher.Switch((int)pageInfo);

                break;
        }

        this.OnShowAds();
    }

    /// <summary>
    /// When max is true, the card's title is a fixed "Max" instead of the tier name. The
    /// description comes from the given tier in both cases.
    /// </summary>
    private void SetVipInfo(GameObject view, VipInfo vipInfo, bool max)
    {
        
        if (!max)
        {
            view.GetChild<UILabel>("VIP_title").text = vipInfo.name;
            view.GetChild<UILabel>("VIP_contents").text = vipInfo.description;
        }
        else
        {
            view.GetChild<UILabel>("VIP_title").text = "Max";
            view.GetChild<UILabel>("VIP_contents").text = vipInfo.description;
        }
    }

    private void OnVipInfo(VipInfo vipInfo)
    {
        
    }

    /// <summary>
    /// The player info, achievement and daily-challenge pages show the feature view at LAND_BOTTOM.
    /// The VIP page and any other value hide it.
    /// </summary>
    public override void OnShowAds()
    {
        switch (this.lastPageInfo)
        {
            case PageInfo.PlayerInfo:
                DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
                break;
            case PageInfo.Achieve:
                DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
                break;
            case PageInfo.DailyChallenge:
                DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM);
                break;
            case PageInfo.Vip:
                DoodlePlatform.HideFeatureview();
                break;
            default:
                DoodlePlatform.HideFeatureview();
                break;
        }
    }

    public override void OnHideAds()
    {
        DoodlePlatform.HideFeatureview();
    }
}
