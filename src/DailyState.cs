/*
 * Implements three dialog states of the same UI stack: the daily bonus panel, a generic reward
 * popup and a timed weapon offer. DailyState turns clicks on claim buttons into a VIP bonus or a
 * per-day reward, then opens RewardState or WeaponSelectState to show what was granted.
 * RewardState takes a title, one item or a list of items and an optional text, lays out up to five
 * icons, and on closing can move on to the weapon upgrade or paint screen. RecommendWeaponState
 * shows an offer with a live countdown and a 3D gun preview that loads asynchronously; a version
 * counter discards guns that load after the dialog has moved on.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;
using UnityEngine;

/// <summary>
/// Daily bonus dialog; every visit to Reset refills the reward list from the game data, so calling
/// Reset after a claim redraws the panel with the new claimed state.
/// </summary>
public class DailyState : AbsSniperDialogState
{
    public override void Init()
    {
        NGUICompHolder nGUICompHolder = new NGUICompHolder("dailybonus_01panel", new Vector2(0.5f, 0.5f), Vector2.one);
        base.AddCompHolder(nGUICompHolder);
    }
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // The adapter receives every DailyRewardInfo row and rebuilds its item views from them in
        // Reset.
        DailyRewardAdapter component = base.GetCompHolder("dailybonus_01panel").go.GetComponent<DailyRewardAdapter>();
        component.Items = GameData.Instance.SelectAll<DailyRewardInfo>();
        component.Reset();
		
		NGUICompHolder nGUICompHolder = base.GetCompHolder("dailybonus_01panel");
    }
    public override void OnClick(GameObject go)
    {
        Debug.Log("!! DailyState OnClick ====" + go.name);
        base.OnClick(go);
        string name = go.name;
        if (name != null)
        {
            // VIP button: players with no VIP points are sent to the VIP page instead; others can
            // collect the VIP daily extra once, guarded by the VIP_REWARDED preference.
            if (name == "dailybonus_01_claimbtn_vip")
            {
                if (GameData.Instance.GetCurrentVipInfo().vip_point == 0)
                {
                    // The guide check on the main state is locked before this dialog closes and
                    // the player info page opens on its VIP tab.
                    NGUIManager.Instance.GetState<MainState>().lockCheckGuideInfo = true;
                    Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                    Singleton<DoodleLegion>.Instance.UINext<PlayerInfoState>(new object[]
                    {
                        PlayerInfoState.PageInfo.Vip
                    });
                }
                else
                {
                	//-----------------------------------------------------------vip奖励
                    if (!Singleton<GameContext>.Instance.GetKvPref<bool>("VIP_REWARDED", false))
                    {
                        // The flag is stored before VipReward runs, so a second tap on the button
                        // finds it set and grants nothing.
                        Singleton<GameContext>.Instance.SetKvPref<bool>("VIP_REWARDED", true, new object[0]);

						GameData.Instance.VipReward();
                        // Redraws this panel after the grant, before the reward popup opens on top
                        // of it.
                        Reset(new object[0]);

                        VipInfo vipInfo = GameData.Instance.GetCurrentVipInfo();
                        var iis = new List<ItemInfo>();
                        // The popup shows the current VIP level's daily_extra item, with its icon
                        // looked up from the item table and its count from the VIP row.
                        iis.Add(new ItemInfo
                        {
                            ID = vipInfo.daily_extra_id,
                            icon = GameData.Instance.GetItemInfo(vipInfo.daily_extra_id).icon,
                            count = vipInfo.daily_extra_count
                        });
                        Singleton<DoodleLegion>.Instance.UINext<RewardState>(new object[]
                        {
                            "REWARD",
                            iis
                        });
                    }
                }
                // Logged with the VIP level name on every press of this button, whether or not
                // anything was granted.
                Singleton<FlurryLogger>.Instance.Daily_Reward(GameData.Instance.GetCurrentVipInfo().name);
            }
            else if (name == "dailybonus_01_close")
            {
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
            }
            else if (name == "dailybonus_01_gifticon02")
            {
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                // The gift icon closes the dialog and opens weapon selection on the fixed weapon
                // row "WeaponInfo_03".
                Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(new object[] { GameData.Instance.GetWeaponInfo("WeaponInfo_03") });
            }
            else if (name == "dailybonus_01_claimbtn91")
            {
            	//-----------------------------------------------------------领取 每日奖励
                if (Global.Instance.daily.GetAvailableDayCount() == 0)
                {
                    if (GameData.Instance.GetCurrentVipInfo().vip_point == 0)
                    {
                        NGUIManager.Instance.GetState<MainState>().lockCheckGuideInfo = true;
                        Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                        Singleton<DoodleLegion>.Instance.UINext<PlayerInfoState>(new object[]
                        {
                            PlayerInfoState.PageInfo.Vip
                        });
                    }
                    else
                    {
                        if (!Singleton<GameContext>.Instance.GetKvPref<bool>("VIP_REWARDED", false))
                        {
                            Singleton<GameContext>.Instance.SetKvPref<bool>("VIP_REWARDED", true, new object[0]);
                            GameData.Instance.VipReward();
                            Reset(new object[0]);

                            VipInfo vipInfo = GameData.Instance.GetCurrentVipInfo();
                            var iis = new List<ItemInfo>();
                            iis.Add(new ItemInfo
                            {
                                ID = vipInfo.daily_extra_id,
                                icon = GameData.Instance.GetItemInfo(vipInfo.daily_extra_id).icon,
                                count = vipInfo.daily_extra_count
                            });
                            Singleton<DoodleLegion>.Instance.UINext<RewardState>(new object[]
                            {
                                "REWARD",
                                iis
                            });
                        }
                    }
                    Singleton<FlurryLogger>.Instance.Daily_Reward(GameData.Instance.GetCurrentVipInfo().name);
                }
                else
                {
                    // The day counter and first-claim flag are updated before the row is
                    // identified, so they change even when the parent name matches no case below.
                    Singleton<GameContext>.Instance.st_game_day++;
					Singleton<GameContext>.Instance.st_first_dailyreward = true;
                    string text = null;
                    int num = 0;
                    bool flag = false;
                    // The clicked button's parent is named after its row; for example a parent
                    // named "DailyRewardInfo003" reads row 3's reward id and count and asks
                    // RewardOne(3) to claim it. An unmatched name leaves text null and flag false,
                    // so nothing is shown.
                    switch (go.transform.parent.name)
                    {
                    	//======================时间对应的奖励
                        case "DailyRewardInfo000":
                        {
                            DailyRewardInfo dailyRewardInfo = GameData.Instance.GetDailyRewardInfo(0);
                            text = dailyRewardInfo.GetRewardId();
                            num = dailyRewardInfo.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(0);
                            break;
                        }
                        case "DailyRewardInfo001":
                        {
                            DailyRewardInfo dailyRewardInfo2 = GameData.Instance.GetDailyRewardInfo(1);
                            text = dailyRewardInfo2.GetRewardId();
                            num = dailyRewardInfo2.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(1);
                            break;
                        }
                        case "DailyRewardInfo002":
                        {
                            DailyRewardInfo dailyRewardInfo3 = GameData.Instance.GetDailyRewardInfo(2);
                            text = dailyRewardInfo3.GetRewardId();
                            num = dailyRewardInfo3.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(2);
                            break;
                        }
                        case "DailyRewardInfo003":
                        {
                            DailyRewardInfo dailyRewardInfo4 = GameData.Instance.GetDailyRewardInfo(3);
                            text = dailyRewardInfo4.GetRewardId();
                            num = dailyRewardInfo4.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(3);
                            break;
                        }
                        case "DailyRewardInfo004":
                        {
                            DailyRewardInfo dailyRewardInfo5 = GameData.Instance.GetDailyRewardInfo(4);
                            text = dailyRewardInfo5.GetRewardId();
                            num = dailyRewardInfo5.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(4);
                            break;
                        }
                        case "DailyRewardInfo005":
                        {
                            DailyRewardInfo dailyRewardInfo6 = GameData.Instance.GetDailyRewardInfo(5);
                            text = dailyRewardInfo6.GetRewardId();
                            num = dailyRewardInfo6.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(5);
                            break;
                        }
                        case "DailyRewardInfo006":
                        {
                            DailyRewardInfo dailyRewardInfo7 = GameData.Instance.GetDailyRewardInfo(6);
                            text = dailyRewardInfo7.GetRewardId();
                            num = dailyRewardInfo7.GetRewardCount();
                            flag = Global.Instance.daily.RewardOne(6);
                            break;
                        }
                    }
                    // If no offer of type 3 is running, a random one of that type is started; this
                    // runs whether or not the claim succeeded.
                    if (!GameData.Instance.IsOffering(3))
                    {
                        LtoInfo ltoInfo = GameData.Instance.RandomLtoInfo(3);
                        if (ltoInfo != null)
                        {
                            ltoInfo.Offering(true);
                        }
                    }
                    // Only a successful RewardOne refreshes the panel and shows the reward.
                    if (flag)
                    {
                        Reset(new object[0]);
                        // Weapon rewards are recognised by "WeaponInfo" in their id; this dialog
                        // closes and the weapon selection screen opens on that weapon.
                        if (text.Contains("WeaponInfo"))
                        {
                            Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                            Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(new object[]
                            {
                                GameData.Instance.GetWeaponInfo(text)
                            });
                        }
                        else
                        {
                            var iis = new List<ItemInfo>();
                            iis.Add(new ItemInfo
                            {
                                ID = text,
                                icon = GameData.Instance.GetItemInfo(text).icon,
                                count = num
                            });
                            // Other items open the reward popup with a one-item list, without
                            // closing this dialog first.
                            Singleton<DoodleLegion>.Instance.UINext<RewardState>(new object[]
                            {
                                "REWARD",
                                iis
                            });
                        }
                        // Logs the row name, such as "DailyRewardInfo003", as the claimed reward.
                        Singleton<FlurryLogger>.Instance.Daily_Reward(go.transform.parent.name);
                    }
                }
            }
        }
    }
}
/// <summary>
/// Reward popup; Reset expects messages[0] as the title, messages[1] as one ItemInfo or a
/// List&lt;ItemInfo&gt;, and an optional string in messages[2] for the body text.
/// </summary>
public class RewardState : AbsSniperDialogState
{
    /// <summary>
    /// Items on show; only the first five get a slot, but the full count picks the frame width.
    /// </summary>
    private List<ItemInfo> rewardInfos;
    /// <summary>
    /// Set by SetRewardInfos when a shown item id contains "WeaponInfo"; takes precedence over
    /// paint in the button label and in OnClick.
    /// </summary>
    private bool containsWeapon;
    /// <summary>
    /// Id of the last weapon found among the shown items; read only while containsWeapon is true.
    /// </summary>
    private string weaponId;
    private bool containsPaint;
    /// <summary>
    /// Id of the last paint found among the shown items; OnClick resolves it to its weapon.
    /// </summary>
    private string paintId;
    public override void Init()
    {
        NGUICompHolder nGUICompHolder = new NGUICompHolder("reward_01panel", new Vector2(0.5f, 0.5f), Vector2.one);
        base.AddCompHolder(nGUICompHolder);
    }
    public override void Reset(params object[] messages)
    {
        Debug.Log("!! RewardState Reset ====");
        base.Reset(messages);

        string text = (string)messages[0];
        base.GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_title").text = text;
        // A single ItemInfo is wrapped in a new list so the rest of the code handles one shape;
        // anything else is cast to List<ItemInfo>.
        if (messages[1] is ItemInfo)
        {
            rewardInfos = new List<ItemInfo>();
            rewardInfos.Add((ItemInfo)messages[1]);
        }
        else
        {
            rewardInfos = (List<ItemInfo>)messages[1];
        }
        // The body label is enabled only when a third string argument is passed, otherwise it is
        // hidden.
        if (messages.Length > 2 && messages[2] is string)
        {
            base.GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").enabled = true;
            base.GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").text = (string)messages[2];
        }
        else
        {
            base.GetCompHolder("reward_01panel").GetComponent<UILabel>("reward_01_panel01/reward_01_content").enabled = false;
        }
        SetRewardInfos();
		SoundManager.Instance.PlayEffect("collect_gift", false);
    }
    private void SetRewardInfos()
    {
        NGUICompHolder nGUICompHolder = base.GetCompHolder("reward_01panel");
        // Slots are spaced 0.15 apart in relative x and centred on 0.5: the first offset is 0.5 -
        // (n - 1) * 0.075. For 3 items this gives 0.35, so slots sit at 0.35, 0.5 and 0.65; for 5
        // they run from 0.2 to 0.8.
        int num = Mathf.Min(5, rewardInfos.Count);
        float num2 = 0.5f - (float)(num - 1) * 1f / 2f * 0.15f;
        // Both flags are cleared first so a popup reused for a new reward does not keep the
        // previous weapon or paint.
        this.containsWeapon = false;
        this.containsPaint = false;
        // All five slots are visited so unused ones from an earlier, larger reward are switched
        // off.
        for (int i = 0; i < 5; i++)
        {
            // Each slot i uses four widgets named with i + 1: the icon, its count label and two
            // light sprites, all moved to the same x offset.
            UISprite component = nGUICompHolder.GetComponent<UISprite>("reward_01_panel01/reward_reward0" + (i + 1));
            UILabel component2 = nGUICompHolder.GetComponent<UILabel>(string.Format("reward_01_panel01/reward_reward0{0}count", i + 1));
            UISprite component3 = nGUICompHolder.GetComponent<UISprite>(string.Format("reward_01_panel01/reward_reward0{0}light1", i + 1));
            UISprite component4 = nGUICompHolder.GetComponent<UISprite>(string.Format("reward_01_panel01/reward_reward0{0}light2", i + 1));
            if (i < rewardInfos.Count)
            {
                ItemInfo itemInfo = rewardInfos[i];
                if (itemInfo.ID.Contains("WeaponInfo"))
                {
                    this.containsWeapon = true;
                    this.weaponId = itemInfo.ID;
                }
                else if (itemInfo.ID.Contains("Paint"))
                {
                    this.containsPaint = true;
                    this.paintId = itemInfo.ID;
                }
                component.enabled = true;
                component.gameObject.SetActiveRecursively(true);
                component2.enabled = true;
                component3.enabled = true;
                component4.enabled = true;
                component.GetComponent<UIAnchor>().relativeOffset.x = num2 + (float)i * 0.15f;
                component2.GetComponent<UIAnchor>().relativeOffset.x = num2 + (float)i * 0.15f;
                component3.GetComponent<UIAnchor>().relativeOffset.x = num2 + (float)i * 0.15f;
                component4.GetComponent<UIAnchor>().relativeOffset.x = num2 + (float)i * 0.15f;
                NGUIRes.SetSprite(component, itemInfo.icon);
                component2.text = "x" + ItemInfo.GetStr(itemInfo.count);
            }
            else
            {
                component.enabled = false;
                component.gameObject.SetActiveRecursively(false);
                component2.enabled = false;
                component3.enabled = false;
                component4.enabled = false;
            }
        }
        // Frame width follows the item count: 1 gives a narrow frame (0.3), 4 or more give the
        // widest (0.75, button 0.7), and 2 or 3 (and 0) fall to the middle size 0.5; the close
        // button is moved to the frame's right edge each time.
        int count = this.rewardInfos.Count;
        if (count == 1)
        {
            nGUICompHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.69f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.3f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.3f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.3f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.3f;
        }
        else if (count - 2 > 1)
        {
            nGUICompHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.94f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.75f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.75f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.75f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.7f;
        }
        else
        {
            nGUICompHolder.GetComponent<UIAnchor>("reward_01_panel01/reward_01_close").relativeOffset.x = 0.79f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame01").relativeSize.x = 0.5f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame02").relativeSize.x = 0.5f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_frame03").relativeSize.x = 0.5f;
            nGUICompHolder.GetComponent<UIStretch>("reward_01_panel01/reward_01_okbtn").relativeSize.x = 0.5f;
        }
        // The OK label text depends on what OnClick will do next: weapon view, paint screen, or
        // plain collection.
        if (this.containsWeapon)
        {
            nGUICompHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "查看";
        }
        else if (this.containsPaint)
        {
            nGUICompHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "颜料";
        }
        else
        {
            nGUICompHolder.GetComponent<UILabel>("reward_01_panel01/reward_01_okbtn/reward_01_oklabel").text = "收集";
        }
    }
    /// <summary>
    /// Both the close and OK buttons pop the popup; a weapon reward then opens its upgrade screen
    /// and a paint reward opens paint selection for the weapon that paint belongs to.
    /// </summary>
    public override void OnClick(GameObject go)
    {
        Debug.Log("dev--RewardState--OnClick:" + go.name);

        // Called for every click on this dialog, before the base handler and before the name is
        // checked.
        MyAdvertisementManager.OnShowNativeAds(10);
        base.OnClick(go);
        string name = go.name;
        if (name != null)
        {
            if (name == "reward_01_close" || name == "reward_01_okbtn")
            {
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                if (this.containsWeapon)
                {
                    Singleton<DoodleLegion>.Instance.UINext<WeaponUpgradeState>(new object[] { GameData.Instance.GetWeaponInfo(this.weaponId) });
                }
                else if (this.containsPaint)
                {
                    // The paint row supplies weapon_id, and that weapon's info is what
                    // PaintSelectState receives.
                    Singleton<DoodleLegion>.Instance.UINext<PaintSelectState>(new object[] { GameData.Instance.GetWeaponInfo(GameData.Instance.GetPaintInfo(this.paintId).weapon_id) });
                }
            }
        }
    }
}
/// <summary>
/// Limited-time weapon offer; Reset expects a WeaponInfo in messages[0] and an LtoInfo in
/// messages[1].
/// </summary>
public class RecommendWeaponState : AbsSniperDialogState
{
    private WeaponInfo weaponInfo;
    private LtoInfo ltoInfo;
    private GameObject weaponGo;
    /// <summary>
    /// Camera prefab whose camera pose is copied onto the panel's own Camera; it is destroyed along
    /// with the gun.
    /// </summary>
    private GameObject weaponCameraGo;
    /// <summary>
    /// Incremented on each Reset and when the dialog is pushed or popped out; a load callback whose
    /// captured value no longer matches drops its gun.
    /// </summary>
    private int loadVersion;
    public UILabel timeLabel;
    public override void Init()
    {
        base.AddCompHolder(new NGUICompHolder("recommendweapon_01panel", new Vector2(0.5f, 0.52f), Vector2.one));
        this.timeLabel = base.GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_time");
        // Update is hooked into the shared handler for the dialog's lifetime; Destroy removes it
        // with a new delegate, which compares equal because it has the same target and method.
        SingletonScript<Handler>.Instance.AddUpdateAction(new Action(this.Update));
    }
    public override void Destroy()
    {
        base.Destroy();
        SingletonScript<Handler>.Instance.RemoveUpdateAction(new Action(this.Update));
    }
    private void Update()
    {
        // Refreshes the countdown every frame while an offer is set.
        if (this.ltoInfo != null && this.timeLabel != null)
        {
            this.timeLabel.text = "剩余时间:" + this.ltoInfo.GetTimeStr();
        }
    }
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        this.weaponInfo = (WeaponInfo)messages[0];
        this.ltoInfo = (LtoInfo)messages[1];
        // The offer's background timer is looked up by "TIMER_LTO_" plus its key before any label
        // reads its time.
        this.ltoInfo.Init();
        this.ltoInfo.bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_LTO_" + this.ltoInfo.key);
        // Objects left from an earlier Reset are destroyed first, since this state can be reset
        // again without leaving.
        if (this.weaponGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponGo);
            this.weaponGo = null;
        }
        if (this.weaponCameraGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponCameraGo);
            this.weaponCameraGo = null;
        }
        base.GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/shop_panelsale01/shop_sale01").text = this.ltoInfo.discount;
        base.GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_01_title").text = Singleton<GameContext>.Instance.txt_recommend_weapon_title;
        // The content template is filled with the weapon name as {0} and the discount as {1}.
        base.GetCompHolder("recommendweapon_01panel").GetComponent<UILabel>("recommend_01_panel01/recommend_01_contents").text = string.Format(Singleton<GameContext>.Instance.txt_recommend_weapon_content, this.weaponInfo.name, this.ltoInfo.discount);
        this.weaponCameraGo = global::jalriNor.Legion.Routers.Common.ResourcesProvider.Instantiate<GameObject>("weapon_camera/" + this.weaponInfo.camera_id);
        this.weaponCameraGo.transform.localPosition = Vector3.zero;
        this.weaponCameraGo.transform.localEulerAngles = Vector3.zero;
        GameObject child = base.GetCompHolder("recommendweapon_01panel").GetChild("Camera");
        // The prefab's own camera is disabled and only its position and rotation are reused by the
        // panel camera.
        Camera componentInChildren = this.weaponCameraGo.transform.Find("Rotate_Camera").GetComponentInChildren<Camera>();
        componentInChildren.enabled = false;
        child.transform.position = componentInChildren.transform.position;
        child.transform.rotation = componentInChildren.transform.rotation;
        // Loading is asynchronous; a gun that arrives after the dialog has closed or been reset
        // again is destroyed instead of kept.
        int version = ++this.loadVersion;
        this.weaponInfo.LoadWeapon(delegate(AbsGun gun)
        {
            if (version != this.loadVersion)
            {
                UnityEngine.Object.Destroy(gun.gameObject);
                return;
            }
            // The stored info is replaced by the calculated one, so the OK button later passes
            // that version to weapon selection.
            this.weaponInfo = GameData.Instance.WeaponInfoCalc(this.weaponInfo);
            gun.weaponInfo = this.weaponInfo;
            this.weaponGo = gun.gameObject;
            this.weaponGo.transform.localPosition = new Vector3(0f, 0f, 0f);
            this.weaponGo.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            gun.Init(string.Empty);
            // Layer and shader are applied 0.3 seconds later; the null check covers a gun
            // destroyed in the meantime by a reset or by the dialog leaving, since Unity compares
            // destroyed objects equal to null.
            SingletonScript<Handler>.Instance.HandleDelay(delegate
            {
                if (this.weaponGo == null)
                {
                    return;
                }
                UnityHelper.SetLayer(this.weaponGo.transform, "Item1");
                MeshRenderer[] componentsInChildren = this.weaponGo.GetComponentsInChildren<MeshRenderer>();
                for (int i = 0; i < componentsInChildren.Length; i++)
                {
                    MeshRenderer meshRenderer = componentsInChildren[i];
                    meshRenderer.material.shader = Shader.Find("WeaponShader");
                }
            }, 0.3f, true);
        });
        SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift", false);
        // Called after the preview load starts, on every Reset.
        DoodlePlatform.HideFeatureview();
    }
    /// <summary>
    /// Raising the version when the transition starts makes any gun that finishes loading during or
    /// after it get destroyed; the current gun and camera are removed once the base transition has
    /// run to its end.
    /// </summary>
    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        IEnumerator baseRoutine = base.PushOut(state, messages);
        this.loadVersion++;
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
        if (this.weaponGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponGo);
            this.weaponGo = null;
        }
        if (this.weaponCameraGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponCameraGo);
            this.weaponCameraGo = null;
        }
        yield break;
    }
    /// <summary>
    /// Same cleanup as PushOut, for the dialog being popped off the stack.
    /// </summary>
    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        IEnumerator baseRoutine = base.PopOut(state, messages);
        this.loadVersion++;
        while (baseRoutine.MoveNext())
        {
            yield return baseRoutine.Current;
        }
        if (this.weaponGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponGo);
            this.weaponGo = null;
        }
        if (this.weaponCameraGo != null)
        {
            UnityEngine.Object.Destroy(this.weaponCameraGo);
            this.weaponCameraGo = null;
        }
        yield break;
    }
    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        string name = go.name;
        if (name != null)
        {
            if (name == "recommend_01_close")
            {
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
            }
            else if (name == "recommend_01_okbtn")
            {
                Singleton<DoodleLegion>.Instance.UILast(new object[0]);
                Singleton<DoodleLegion>.Instance.UINext<WeaponSelectState>(new object[] { this.weaponInfo });
            }
        }
    }
}
