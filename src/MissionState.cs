/*
 * Runs the mission-selection panel. The public fields hold the current selection (group, type and
 * position within that type) together with data cached for it: the MissionInfo, its group, the
 * equipped weapon and the recommendation list. Init registers the panel holders, picks a starting
 * group and type, and hooks a throttled per-frame refresh. Each click changes the selection fields
 * and then calls Reset, which reloads the cached data and redraws the start panel, mission
 * details, recommendation slots, event panel and daily offer, in that order. MissionStart passes a
 * chain of checks: owned weapon, group unlock, download, lock, recommendations, paint recharge and
 * energy. Only then does it load the Playing scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;

/// <summary>
/// The fields act both as the selection and as a cache for the selected mission. After any
/// selection field changes, call Reset so the cache and labels match it again.
/// </summary>
public class MissionState : AbsSniperPanelState
{
	/// <summary>
	/// Refreshed by every Reset from GetMissionGroups. The group arrows use it as the upper bound
	/// when clamping, and SetMissionInfo greys the right arrow when the last group is selected.
	/// </summary>
	public int missionGroupCount;

    /// <summary>
    /// Zero-based group position. Most GameData lookups pass missionGroupIndex + 1, so index 0 asks
    /// for group 1. ResetType and Reset set it to mission_group - 1 for the same reason.
    /// </summary>
    public int missionGroupIndex;

    /// <summary>
    /// Number of missions for the selected group and type, set in Reset. It bounds
    /// currentMissionIndex in the mission arrows and is the right-hand number of the "n/m" label in
    /// the mission selector.
    /// </summary>
    public int missionCountByType;

	public int missionType = MissionInfo.TYPE_SNIPER;

    /// <summary>
    /// Zero-based position within the selected group and type. Labels show it plus one, so index 0
    /// appears as "1/…".
    /// </summary>
    public int currentMissionIndex;

    public MissionInfo lastMissionInfo;

    /// <summary>
    /// The mission shown and started. Reset sets it either from a passed message or from the
    /// group/type/index lookup. UpdateUI does nothing while it is null, and that is the case after
    /// Init until the first Reset.
    /// </summary>
    public MissionInfo missionInfo;

    /// <summary>
    /// Equipped weapon for the mission's weapon_type after GameData.WeaponInfoCalc. The
    /// recommendation checks and the paint lookup in MissionStart read this calculated copy, not
    /// the raw equipped record.
    /// </summary>
    public WeaponInfo weaponInfo;

	/// <summary>
	/// Rebuilt by SetRecommendInfos on each Reset from the current mission. MissionStart passes the
	/// same list to weaponInfo.Check and to RecommendState.
	/// </summary>
	public List<MissionInfo.RecommendInfo> recommendInfos;

    /// <summary>
    /// Group record fetched with the zero-based missionGroupIndex. Its ID drives the unlock checks
    /// that hide the start panel and block MissionStart, and its group_title fills the region
    /// label.
    /// </summary>
    public MissionGroup missionGroup;

    /// <summary>
    /// Refreshed at the end of every Reset by CheckRecommendPackage. UpdateUI reads its is_done
    /// flag to decide between the "DAILY" label and the sale display.
    /// </summary>
    public MissionInfo dailyMission;

    /// <summary>
    /// Weapon whose id is stored under the "DAILY_WEAPON" preference. When it is non-null and the
    /// daily mission is done, the daily button opens weapon select for it instead of switching to
    /// the daily type.
    /// </summary>
    public WeaponInfo recommendWeaponInfo;

    /// <summary>
    /// Limited-time offer looked up by the same preference id. UpdateUI shows its time string while
    /// is_offering is true and recommendWeaponInfo is non-null.
    /// </summary>
    public LtoInfo weaponLtoInfo;

    /// <summary>
    /// Sale object inside the daily panel, found once in Init. UpdateUI toggles it on every
    /// throttled pass.
    /// </summary>
    public GameObject dailyWeaponGo;

    public UILabel dailyWeaponLabel;

    public string recommendWeaponId;

    /// <summary>
    /// Real time of the last UpdateUI pass. It throttles that method to one pass per 0.2 s.
    /// </summary>
    private float lastUpdateTime;

    /// <summary>
    /// Set by SetFestival on each Reset. The event button hands it to FestivalState.
    /// </summary>
    private FestivalInfo festivalInfo;

    /// <summary>
    /// The holders must be added before any GetCompHolder lookup can find their children, which is
    /// why the daily widgets are fetched right after. ResetType runs before ResetIndex because the
    /// index lookup reads the group and type that ResetType chooses. Reset is not called here, so
    /// missionInfo stays null until a later Reset.
    /// </summary>
    public override void Init()
    {
        // Both holders are registered under names that every later GetCompHolder call repeats, so
        // a renamed holder must be renamed everywhere in this class.
        AddCompHolder(new NGUICompHolder("missionpanel", new Vector2(0.5f, 0.5f), Vector2.one));
        AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), Vector2.one, false));
        dailyWeaponGo = GetCompHolder("missionpanel").GetChild("extrapanel/mission_dailypanel/mission_dailysale01");
        dailyWeaponLabel = GetCompHolder("missionpanel").GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel");
        // Picks the starting group and type, then asks GameData for the mission index within them.
        // Swapping these two calls would compute the index for the previous group and type.
        ResetType();
        ResetIndex();
		// Adds UpdateUI to the handler's per-frame actions. Destroy removes the same method, so
		// the handler stops calling into the panel once it is torn down.
		SingletonScript<Handler>.Instance.AddUpdateAction(UpdateUI);
    }

    public override void Destroy()
    {
        base.Destroy();
		SingletonScript<Handler>.Instance.RemoveUpdateAction(UpdateUI);
    }

    /// <summary>
    /// Registered as a per-frame action, but the work runs at most about once every 0.2 s of real
    /// time, and only while the panel object is active and a mission is loaded.
    /// realtimeSinceStartup keeps advancing when Time.timeScale is zero. Example: with
    /// lastUpdateTime 1.00, a frame at 1.15 is skipped and a frame at 1.21 runs and stores 1.21.
    /// </summary>
    private void UpdateUI()
    {
        if (go.active && missionInfo != null && Time.realtimeSinceStartup - lastUpdateTime > 0.2f)
        {
            lastUpdateTime = Time.realtimeSinceStartup;
            // Once every downloader of the mission has finished, a full Reset is scheduled 0.1 s
            // later so the start panel switches to the start state. While a download is still
            // running, only SetDownload runs, and that advances the progress bar.
            if (missionInfo.IsAllDownloaderCompleted())
            {
				SingletonScript<Handler>.Instance.HandleDelay(delegate
                {
                    Reset();
                }, 0.1f, true);
            }
            else if (missionInfo.downloading)
            {
                SetDownload();
            }
            // Picks the daily panel label: an active limited-time offer for the recommended weapon
            // shows its remaining time, an unfinished daily mission shows "DAILY", anything else
            // shows "SALE". The sale object shows in the offer and "SALE" branches only.
            if (recommendWeaponInfo != null && weaponLtoInfo != null && weaponLtoInfo.is_offering)
            {
                dailyWeaponGo.SetActiveRecursively(true);
                dailyWeaponLabel.text = weaponLtoInfo.GetTimeStr();
            }
            else if (dailyMission != null && !dailyMission.is_done)
            {
                dailyWeaponGo.SetActiveRecursively(false);
                dailyWeaponLabel.text = "DAILY";
            }
            else
            {
                dailyWeaponGo.SetActiveRecursively(true);
                dailyWeaponLabel.text = "SALE"; 
            }
        }
    }

    /// <summary>
    /// Dispatches on the clicked object's name. Selection buttons change group, type or index and
    /// then call Reset, so missionInfo and every label follow the new selection. After the switch,
    /// every click is logged with the object name, matched or not.
    /// </summary>
    public override void OnClick(GameObject go)
    {
        base.OnClick(go);
        string name = go.name;
        switch (name)
        {
            case "mission_arrowleft":
                {
                    // Changing the group calls ResetIndex because the old mission index belonged
                    // to another group. The clamp keeps the index in 0..missionGroupCount-1.
                    // Example: count 4 and index 0 gives -1, Min(3, -1) = -1, Max(0, -1) = 0. With
                    // a count of 0 the result is also 0.
                    missionGroupIndex--;
                    missionGroupIndex = Mathf.Max(0, Mathf.Min(missionGroupCount - 1, missionGroupIndex));
                    ResetIndex();
                    Reset();
                    break;
                }
            case "mission_arrowright":
                {
                    // Example: with 4 groups and index 3, the increment gives 4, Min(3, 4) = 3,
                    // and Max leaves 3, so the right arrow does nothing on the last group.
                    missionGroupIndex++;
                    missionGroupIndex = Mathf.Max(0, Mathf.Min(missionGroupCount - 1, missionGroupIndex));
                    ResetIndex();
                    Reset();
                    break;
                }
            case "mission_missionleft":
                {
                    // Stays in the same group and type, so ResetIndex is not called. The clamp
                    // uses missionCountByType from the last Reset, so the index cannot go below 0.
                    currentMissionIndex--;
                    currentMissionIndex = Mathf.Max(0, Mathf.Min(missionCountByType - 1, currentMissionIndex));
                    Reset();
                    break;
                }
            case "mission_missionright":
                {
                    // IsNextLocked may clear and save lock flags before answering. The index only
                    // moves when the next mission is unlocked. On the last mission, IsNextLocked
                    // compares the mission with itself and the clamp holds the index at
                    // missionCountByType - 1.
                    if (!IsNextLocked())
                    {
                        currentMissionIndex++;
                    }
                    currentMissionIndex = Mathf.Max(0, Mathf.Min(missionCountByType - 1, currentMissionIndex));
                    Reset();
                    break;
                }
            case "mission_startbutton":
                {
                    // Runs with the recommendation check enabled. A failing check opens
                    // RecommendState instead of starting.
                    MissionStart();
                    break;
                }
            case "mission_sniperbutton":
			case "mission_snipermissonicon":
                {
                    // Each type button sets the type and then lets GameData choose the mission
                    // index for the current group and that type, before Reset loads the mission.
                    missionType = 1;
                    ResetIndex();
                    Reset();
                    break;
                }
            case "mission_assaultbutton":
			case "mission_assaultmissonicon":
                {
                    missionType = 2;
                    ResetIndex();
                    Reset();
                    break;
                }
            case "mission_pistolbutton":
			case "mission_pistolmissonicon":
                {
                    missionType = 3;
                    ResetIndex();
                    Reset();
                    break; 
                }
			case "mission_dailybutton":
			case "mission_dailymissonicon":
                {
                    // When the daily mission is done and a recommended weapon is known, the click
                    // opens weapon select for that weapon and leaves the selection untouched.
                    // Otherwise it switches to the daily type like the other type buttons.
                    if (GameData.Instance.IsDailyMissionDone() && recommendWeaponInfo != null)
                    {
                        DoodleLegion.Instance.UINext<WeaponSelectState>(recommendWeaponInfo);
                    }
                    else
                    {
                        missionType = 4;
                        ResetIndex();
                        Reset();
                    }
                    break;
                }
			case "mission_blackopsbutton":
			case "mission_blackopsicon":
                {
                    missionType = 5;
                    ResetIndex();
                    Reset();
                    break; 
                }
			case "mission_eventbutton":
                {
                    // Passes whatever SetFestival last found. SetFestival hides the event panel
                    // when that value is null.
                    DoodleLegion.Instance.UINext<FestivalState>(festivalInfo);
                    break; 
                }
			// Recommendation buttons are matched only so they reach the logging call after the
			// switch; nothing else happens here.
			case "mission_recommend01btn":
			case "mission_recommend02btn":
			case "mission_recommend03btn":
			case "mission_recommend04btn":
			case "mission_recommend05btn":
			break;
			// Each lock overlay shows the matching unlock hint as a toast. The overlays are
			// visible only while SetMissionInfo finds that type locked.
			case "mission_assaultlock":
				DoodlePlatform.ShowToast(GameContext.Instance.txt_missionunlock_assault);
			break;
			case "mission_dailylock":
                DoodlePlatform.ShowToast(GameContext.Instance.txt_missionunlock_daily);
			break;
			case "mission_pistollock":
				DoodlePlatform.ShowToast(GameContext.Instance.txt_missionunlock_pistol);
			break;
			case "mission_blackopslock":
				DoodlePlatform.ShowToast(GameContext.Instance.txt_missionunlock_bop);
			break;
			case "mission_frame103":
				DoodleLegion.Instance.UINext<PowerUpsState>();
			break;
        }
		FlurryLogger.Instance.btn_Mission(go.name);
    }

    /// <summary>
    /// Checks run in order, and a failed check either opens another screen or returns silently, so
    /// the player must press start again. Passing check as false skips only the recommendation
    /// check.
    /// </summary>
    public void MissionStart(bool check = true)
    {
        // Non-daily missions need the equipped weapon of the mission's weapon_type to be owned;
        // otherwise weapon select opens for that weapon. Daily missions skip this check.
        if (missionInfo.type != MissionInfo.TYPE_DAILY && !GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type).IsOwned())
        {
            DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type));
            return;
        }
        // Nothing happens while a download is running or while the selected group is locked.
        if (missionInfo.IsDownloading() || !GameData.Instance.IsMissionUnlock(missionGroup.ID))
        {
            return;
        }

        // The first press on a mission that is not yet downloaded starts the download and resets,
        // so the panel switches to the progress display. A later press, after the download
        // finishes, continues past this point.
        if (!missionInfo.IsDownloaded())
        {
            missionInfo.Download();
            Reset();
            return;
        }

        // A locked mission returns silently, with no toast.
        if (missionInfo.is_locked)
        {
            return;
        }

		if(check)
		{
            // weaponInfo.Check returns a non-empty message when the calculated weapon falls short
            // of the mission's recommendations. In that case RecommendState opens with the weapon
            // and the requirement list instead of the mission.
            int result = 0;
            string recommendToastContent = weaponInfo.Check(recommendInfos, out result);
            if (!string.IsNullOrEmpty(recommendToastContent))
            {
                DoodleLegion.Instance.UINext<RecommendState>(weaponInfo, recommendInfos);
                return;
            }
		}

        // Only a weapon with a paint record can be blocked here. A recharge is attempted only when
        // the paint both needs one and has its recharge flag set; if the flag is off, the start
        // continues. If BuyItemInfoPack returns false, the recharge screen opens and the start
        // stops.
        PaintInfo paintInfo = GameData.Instance.GetPaintInfoByWeapon(weaponInfo.ID);
        if (paintInfo != null)
        {
            bool isCostChanged = false;
            if (paintInfo.IsNeedRecharge() && paintInfo.recharge)
            {
                isCostChanged = GameData.Instance.BuyItemInfoPack(paintInfo.ID, 5);
                if (!isCostChanged)
                {
                    DoodleLegion.Instance.UINext<RechargeState>(weaponInfo);
                    return;
                }
            }
        }
        // When CostEnergy returns true, the mission travels to the Playing scene inside a
        // PlayingSceneParam. The scene loads asynchronously behind the Loading scene after
        // LoadingState is pushed. A false result opens the energy screen instead.
        if (GameData.Instance.CostEnergy(missionInfo.energy_cost))
        {
            PlayingSceneParam param = new PlayingSceneParam();
            param.missionInfo = missionInfo;
            DoodleLegion.Instance.UINext<LoadingState>();
            DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", param);
            // Sets the UI manager's IsLocked flag once the scene load is under way; nothing in
            // this class clears it.
            SingletonScript<NGUIManager>.Instance.IsLocked = true;
            // Analytics separate retries from first attempts using is_done as it stands before the
            // mission is played.
            if (missionInfo.is_done) {
                FlurryLogger.Instance.Mission_Retry_Start(missionInfo.ID);
            } else {
                FlurryLogger.Instance.Mission_First_Start(missionInfo.ID);
            }
        }
        else
        {
            DoodleLegion.Instance.UINext<EnergyState>();
        }
    }

    /// <summary>
    /// Chooses the starting selection. Groups are scanned from the last one to the first, and the
    /// first unlocked group found is kept; if none is unlocked, groups[0] is kept, so the list must
    /// not be empty. The first unfinished mission in that group with mission_group below 999
    /// supplies the group index and type. If no mission matches, the fields keep their values,
    /// starting as 0 and TYPE_SNIPER.
    /// </summary>
    public void ResetType()
    {
        List<MissionGroup> groups = GameData.Instance.SelectAll<MissionGroup>();
        MissionGroup unlockedGroup = groups[0];
        // Example: three groups of which the first two unlock. The loop starts at m = 2, skips it,
        // stops at m = 1 and keeps that group.
        for (int m = groups.Count - 1; m >= 0; m--)
        {
            MissionGroup group = groups[m];
            if (group.IsUnlock())
            {
                unlockedGroup = group;
                break;
            }
        }
        List<MissionInfo> allMissionInfos = GameData.Instance.SelectAll<MissionInfo>();
        for (int n = 0; n < allMissionInfos.Count; n++)
        {
            MissionInfo info = allMissionInfos[n];
            if (!info.is_done && unlockedGroup.mission_group == info.mission_group && info.mission_group < 999)
            {
                // mission_group is one-based, so a mission in group 2 sets missionGroupIndex to 1.
                missionGroupIndex = info.mission_group - 1;
                missionType = info.type;
                break;
            }
        }
        // An unfinished daily mission overrides the type whenever daily is unlocked. The group
        // index chosen above is left as it is.
        if (!GameData.Instance.GetDailyMission().is_done && GameData.Instance.IsMissionUnlock("daily"))
        { 
            missionType = MissionInfo.TYPE_DAILY;
        }
    }

    /// <summary>
    /// Call after any change to group or type. It reads both fields, which is why it follows
    /// ResetType in Init and follows each type or group change in OnClick.
    /// </summary>
    public void ResetIndex()
    {
        currentMissionIndex = GameData.Instance.GetNextMissionInfoIndex(missionGroupIndex, missionType);
    }

    /// <summary>
    /// Answers whether the next mission is locked, and also writes unlock flags back through
    /// GameData.Update. Both positions are clamped to the last element, so on the last mission
    /// "next" is the current mission. A done current mission unlocks the next one, and a locked
    /// current mission is always unlocked. The list must not be empty, because the clamped index
    /// would be -1.
    /// </summary>
    public bool IsNextLocked()
    {
        List <MissionInfo> missionInfos = GameData.Instance.GetMissionInfos(missionGroupIndex + 1, missionType);
        MissionInfo current = missionInfos[Mathf.Min(currentMissionIndex, missionInfos.Count - 1)];
        // Example: three missions and currentMissionIndex 2 give current = next = element 2. Any
        // lock on it is cleared just below, so the method returns false.
        MissionInfo next = missionInfos[Mathf.Min(currentMissionIndex + 1, missionInfos.Count - 1)];
        if (current.is_done && next.is_locked)
        {
            next.is_locked = false;
            GameData.Instance.Update(next);
        }
        if (current.is_locked)
        {
            current.is_locked = false;
            GameData.Instance.Update(current);
        }
        return next.is_locked;
    }

    /// <summary>
    /// Reloads the daily mission, the "DAILY_WEAPON" preference (empty string when unset), the
    /// weapon for that id and its limited-time offer. It runs last in Reset, so the next throttled
    /// UpdateUI pass picks the daily label from fresh values.
    /// </summary>
    private void CheckRecommendPackage() {
        dailyMission = GameData.Instance.GetDailyMission();
        recommendWeaponId = GameContext.Instance.GetKvPref<string>("DAILY_WEAPON", string.Empty);
        recommendWeaponInfo = GameData.Instance.GetWeaponInfo(recommendWeaponId);
        weaponLtoInfo = GameData.Instance.GetLtoInfoByKey(recommendWeaponId);
    }

    /// <summary>
    /// Fills the five recommendation slots, whose widget paths are built from the slot number 1–5.
    /// Entries whose key contains "KEY_" are drawn in their own slot. Other entries hide their slot
    /// and are remembered in maxValueInfo. After the loop, slot 3's widgets, fetched separately
    /// above, show the last remembered entry, so that block decides slot 3's final icon, tick,
    /// count and button.
    /// </summary>
    private void SetRecommendInfos()
    {
        NGUICompHolder missionpanel = GetCompHolder("missionpanel");
        MissionInfo.RecommendInfo maxValueInfo = null;
        UISprite usIcon = missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + 3);
        UISprite usOk = missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + 3 + "ok");
        UILabel ulCount = missionpanel.GetComponent<UILabel>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}count", 3));
        UIImageButton usBtn = missionpanel.GetComponent<UIImageButton>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", 3));
        // Must be loaded before the loop, which indexes into it for slots 1 to 5. Entries past the
        // fifth are never drawn.
        recommendInfos = missionInfo.GetRecommendInfos();
        for (int num = 0; num < 5; num++)
        {
            UISprite usIcon2 = missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + (num + 1));
            UISprite usBg = missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + (num + 1) + "bg");
            UISprite usOk2 = missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_recommend0" + (num + 1) + "ok");
            UILabel ulCount2 = missionpanel.GetComponent<UILabel>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}count", num + 1));
            UIImageButton usBtn2 = missionpanel.GetComponent<UIImageButton>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", num + 1));
            // The Count checks keep slots beyond the list's length in the hidden branch at the
            // bottom.
            if (num < recommendInfos.Count && recommendInfos[num].key.Contains("KEY_"))
            {
                MissionInfo.RecommendInfo recommendInfo = recommendInfos[num];
                // Stores the entry on the slot button's click component, so a later click can be
                // matched to its requirement.
                missionpanel.GetComponent<NGUIClick>(string.Format("mission_detail/mission_panelmission/mission_recommend0{0}btn", num + 1)).obj = recommendInfo;
                usIcon2.enabled = true;
                ulCount2.enabled = true;
                usBtn2.enabled = true;
                usBtn2.gameObject.active = true;
                // Some slots have no background sprite, so the null check lets the same code serve
                // every slot.
                if (usBg != null)
                {
                    usBg.enabled = true;
                }
                // 0 means neither check returned a message, 1 means only CheckYellow did, and 2
                // means CheckRed did. Red wins when both return a message.
                int checkType = 0;
                if (!string.IsNullOrEmpty(weaponInfo.CheckRed(recommendInfo)))
                {
                    checkType = 2;
                }
                else if (!string.IsNullOrEmpty(weaponInfo.CheckYellow(recommendInfo)))
                {
                    checkType = 1;
                }
                // The five stat keys map to fixed gunstyle sprites. SetRecommendColor gets the
                // weapon's current stat and the target, but the label shows only the target.
                switch (recommendInfo.key)
                {
                    case "KEY_DAMAGE":
                        usIcon2.spriteName = "gunstyle_05";
                        SetRecommendColor(ulCount2, usOk2, weaponInfo.GetDamageCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_RELOAD":
                        usIcon2.spriteName = "gunstyle_03";
                        SetRecommendColor(ulCount2, usOk2, weaponInfo.GetReloadCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_ZOOM":
                        usIcon2.spriteName = "gunstyle_02";
                        SetRecommendColor(ulCount2, usOk2, weaponInfo.GetZoomCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_STABILITY":
                        usIcon2.spriteName = "gunstyle_04";
                        SetRecommendColor(ulCount2, usOk2, weaponInfo.GetStabilityCurrent(), recommendInfo.value, checkType);
                        break;
                    case "KEY_CART":
                        usIcon2.spriteName = "gunstyle_01";
                        SetRecommendColor(ulCount2, usOk2, weaponInfo.GetCartCurrent(), recommendInfo.value, checkType);
                        break;
                    // A "KEY_" key that is not one of the five stats is treated as an item. The
                    // count turns green when the held count is at least the required value,
                    // otherwise yellow, and the text is always "1".
                    default:
                        ItemInfo itemInfo = GameData.Instance.GetItemInfo(recommendInfo.key);
                        NGUIRes.SetSprite(usIcon2, itemInfo.icon);
                        if (itemInfo.count >= recommendInfo.value)
                        {
                            ulCount2.color = Color.green;
                        }
                        else
                        {
                            ulCount2.color = Color.yellow;
                        }
                        ulCount2.text = "1";
                        break;
                }
            }
            else if (num < recommendInfos.Count && !recommendInfos[num].key.Contains("KEY_"))
            {
                usIcon2.enabled = false;
                usOk2.enabled = false;
                ulCount2.enabled = false;
                usBtn2.enabled = false;
                usBtn2.gameObject.active = false;
                if (usBg != null)
                {
                    usBg.enabled = false;
                }
                MissionInfo.RecommendInfo recommendInfo = recommendInfos[num];
                ItemInfo itemInfo = GameData.Instance.GetItemInfo(recommendInfo.key);
                NGUIRes.SetSprite(usIcon2, itemInfo.icon);
                if (itemInfo.count >= recommendInfo.value)
                {
                    ulCount2.color = Color.green;
                }
                else
                {
                    ulCount2.color = Color.yellow;
                }
                ulCount2.text = "1";
                maxValueInfo = recommendInfo;
            }
            else
            {
                usIcon2.enabled = false;
                usOk2.enabled = false;
                ulCount2.enabled = false;
                usBtn2.enabled = false;
                usBtn2.gameObject.active = false;
                if (usBg != null)
                {
                    usBg.enabled = false;
                }
            }
        }
        // Example: an item held 2 times against a requirement of 3 shows the red style colour and
        // no tick; held 3 or more, it shows white with the tick. Without any such entry, slot 3's
        // icon, tick, count and button are hidden, whatever the loop drew there.
        if (maxValueInfo != null)
        {
            ItemInfo itemInfo2 = GameData.Instance.GetItemInfo(maxValueInfo.key);
            NGUIRes.SetSprite(usIcon, itemInfo2.icon);
            if (itemInfo2.count >= maxValueInfo.value)
            {
                ulCount.color = Color.white;
                usOk.enabled = true;
            }
            else
            {
                ulCount.color = UIStyleManager.Instance.GetColor("Color_Red_01");
                usOk.enabled = false;
            }
			ulCount.text = "1";
            usIcon.enabled = true;
            ulCount.enabled = true;
            usBtn.enabled = true;
            usBtn.gameObject.active = true;
        }
        else
        {
            usIcon.enabled = false;
            usOk.enabled = false;
            ulCount.enabled = false;
            usBtn.enabled = false;
            usBtn.gameObject.active = false;
        }
    }

    /// <summary>
    /// Maps checkType to the label colour and tick: 0 gives white with tick, 1 gives yellow
    /// without, 2 gives the style red without. Any other value leaves colour and tick as they were.
    /// The label always shows targetValue.
    /// </summary>
    private void SetRecommendColor(UILabel ul, UISprite usOk, int currentValue, int targetValue, int checkType)
    {
        int num = checkType;
        switch (num)
        {
            case 0:
                ul.color = Color.white;
                usOk.enabled = true;
                break;
            case 1:
                ul.color = Color.yellow;
                usOk.enabled = false;
                break;
            case 2:
                ul.color = UIStyleManager.Instance.GetColor("Color_Red_01");
                usOk.enabled = false;
                break;
        }
        ul.text = targetValue.ToString();
    }

    /// <summary>
    /// Sets the start panel to one of three states. Downloaded shows the start label and energy
    /// cost. Downloading shows "DOWNLOADING" and the progress bar. Anything else, including a null
    /// mission, shows the "DOWNLOAD" prompt. UpdateUI calls it repeatedly during a download, which
    /// is how the bar advances.
    /// </summary>
    private void SetDownload()
    {
        NGUICompHolder missionpanel = GetCompHolder("missionpanel");
        UILabel startLabel = missionpanel.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startlabel");
        UILabel downloadLabel = missionpanel.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_downloadlabel");
        UISprite downloadProgress = missionpanel.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_progress");
        UISprite downloadProgressBg = missionpanel.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_progress_background");
        UISprite energyIcon = missionpanel.GetComponent<UISprite>("mission_detail/mission_startpanel/mission_startenergy");
        UILabel energyCount = missionpanel.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startenergycount");
        if (missionInfo != null && missionInfo.IsDownloaded())
        {
            startLabel.enabled = true;
            downloadLabel.enabled = false;
            downloadProgress.enabled = false;
            downloadProgressBg.enabled = false;
            energyIcon.enabled = true;
            energyCount.enabled = true;
        }
        else if (missionInfo != null && missionInfo.IsDownloading())
        {
            startLabel.enabled = false;
            downloadLabel.enabled = true;
            downloadLabel.text = "DOWNLOADING";
            downloadProgress.enabled = true;
            downloadProgressBg.enabled = true;
            // NGUI fillAmount expects a fraction from 0 to 1, so GetDownloadProgress must report
            // progress on that scale.
            downloadProgress.fillAmount = missionInfo.GetDownloadProgress();
            energyIcon.enabled = false;
            energyCount.enabled = false;
        }
        else
        {
            startLabel.enabled = false;
            downloadLabel.enabled = true;
            downloadLabel.text = "DOWNLOAD";
            downloadProgress.enabled = false;
            downloadProgressBg.enabled = false;
            energyIcon.enabled = false;
            energyCount.enabled = false;
        }
    }

    /// <summary>
    /// Redraws the panel from missionInfo, missionGroup and the selection fields, so Reset must
    /// load those and both counts first. When the selected group is locked, the start panel is
    /// hidden and the lock label shows the group's lock_describe. The black ops, assault, pistol
    /// and daily overlays follow their own unlock keys, whatever group is selected.
    /// </summary>
    private void SetMissionInfo()
    {
        NGUICompHolder missionpanel = GetCompHolder("missionpanel");
        if (GameData.Instance.IsMissionUnlock(missionGroup.ID))
        {
            missionpanel.GetChild("lockpanel/mission_lock").SetActiveRecursively(false);
            missionpanel.GetChild("lockpanel/mission_lockbg").SetActiveRecursively(false);
            missionpanel.GetChild("mission_detail/mission_startpanel").SetActiveRecursively(true);
        }
        else
        {
            missionpanel.GetChild("lockpanel/mission_lock").SetActiveRecursively(true);
            missionpanel.GetChild("lockpanel/mission_lockbg").SetActiveRecursively(true);
            missionpanel.GetChild("mission_detail/mission_startpanel").SetActiveRecursively(false);
            missionpanel.GetComponent<UILabel>("lockpanel/mission_lock").text = GameData.Instance.GetMissionUnlock(missionGroup.ID).lock_describe;
        }
        if (GameData.Instance.IsMissionUnlock("bop"))
        {
            missionpanel.GetChild("mission_main_mission/mission_blackopslock").SetActiveRecursively(false);
            missionpanel.GetChild("mission_main_mission/mission_blackopslockbg").SetActiveRecursively(false);
        }
        else
        {
            missionpanel.GetChild("mission_main_mission/mission_blackopslock").SetActiveRecursively(true);
            missionpanel.GetChild("mission_main_mission/mission_blackopslockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("assault"))
        {
            missionpanel.GetChild("mission_assaultpanel/mission_assaultlock").SetActiveRecursively(false);
            missionpanel.GetChild("mission_assaultpanel/mission_assaultlockbg").SetActiveRecursively(false);
        }
        else
        {
            missionpanel.GetChild("mission_assaultpanel/mission_assaultlock").SetActiveRecursively(true);
            missionpanel.GetChild("mission_assaultpanel/mission_assaultlockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("pistol"))
        {
            missionpanel.GetChild("mission_pistolpanel/mission_pistollock").SetActiveRecursively(false);
            missionpanel.GetChild("mission_pistolpanel/mission_pistollockbg").SetActiveRecursively(false);
        }
        else
        {
            missionpanel.GetChild("mission_pistolpanel/mission_pistollock").SetActiveRecursively(true);
            missionpanel.GetChild("mission_pistolpanel/mission_pistollockbg").SetActiveRecursively(true);
        }
        if (GameData.Instance.IsMissionUnlock("daily"))
        {
            missionpanel.GetChild("extrapanel/mission_dailypanel/mission_dailylock").SetActiveRecursively(false);
            missionpanel.GetChild("extrapanel/mission_dailypanel/mission_dailylockbg").SetActiveRecursively(false);
        }
        else
        {
            missionpanel.GetChild("extrapanel/mission_dailypanel/mission_dailylock").SetActiveRecursively(true);
            missionpanel.GetChild("extrapanel/mission_dailypanel/mission_dailylockbg").SetActiveRecursively(true);
        }
        // Energy cost is shown as a negative number: a cost of 5 reads "-5".
        missionpanel.GetComponent<UILabel>("mission_detail/mission_startpanel/mission_startenergycount").text = "-" + missionInfo.energy_cost;
        string name = missionInfo.name;
        missionpanel.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_title").text = name;
        missionpanel.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_missoninfo").text = missionInfo.description;
        // Position label: index 2 of 10 missions reads "3/10".
        missionpanel.GetComponent<UILabel>("mission_detail/mission_selectmission/mission_missionnub").text = (currentMissionIndex + 1) + "/" + missionCountByType;
        missionpanel.GetComponent<UILabel>("mission_region").text = missionGroup.group_title;
        // Every type's progress bar is drawn for the selected group, passed one-based. Only the
        // selected type changes with the selection.
        missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
        missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
        missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
        missionpanel.GetComponent<UISprite>("mission_main_mission/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
        missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_progress").fillAmount = GameData.Instance.GetMissionInfoProgress(missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
        ItemInfo rewardItemInfo = GameData.Instance.GetItemInfo(missionInfo.reward_type);
        if (rewardItemInfo != null)
        {
            missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_rewardicon01").spriteName = NGUIRes.GetSpriteName(rewardItemInfo.icon);
        }
        if (missionInfo.is_done)
        {
            missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_done").enabled = true;
        }
        else
        {
            missionpanel.GetComponent<UISprite>("mission_detail/mission_panelmission/mission_done").enabled = false;
        }
        // Each type's count label gets GameData's progress string here. The type switch below
        // overwrites the selected type's label with its "n/m" position.
        missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").text = GameData.Instance.GetMissionInfoProgressStr(missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
        missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").text = GameData.Instance.GetMissionInfoProgressStr(missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
        missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").text = GameData.Instance.GetMissionInfoProgressStr(missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
        missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").text = GameData.Instance.GetMissionInfoProgressStr(missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
        missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").text = GameData.Instance.GetMissionInfoProgressStr(missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
        // A finished mission shows a third of its rewards, truncated. Example: reward_num 100
        // gives (int)(100 * 0.33f) = 33, and 10 gives 3.3, shown as 3.
        missionpanel.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_money01").text = (!missionInfo.is_done) ? missionInfo.reward_num.ToString() : ((int)((float)missionInfo.reward_num * 0.33f)).ToString();
        missionpanel.GetComponent<UILabel>("mission_detail/mission_panelmission/mission_exp01").text = (!missionInfo.is_done) ? missionInfo.exp.ToString() : ((int)((float)missionInfo.exp * 0.33f)).ToString();
        // This call can also unlock and save missions, as described for IsNextLocked. The right
        // arrow is greyed while the next mission stays locked.
        if (IsNextLocked())
        {
            missionpanel.GetComponent<UISprite>("mission_detail/mission_selectmission/mission_missionright").color = Color.gray;
        }
        else
        {
            missionpanel.GetComponent<UISprite>("mission_detail/mission_selectmission/mission_missionright").color = Color.white;
        }
        // The group arrows grey out at the ends: left at index 0, right at missionGroupCount - 1.
        missionpanel.GetComponent<UISprite>("lockpanel/mission_arrowleft_inv/mission_arrowleft").color = ((missionGroupIndex == 0) ? Color.gray : Color.white);
        missionpanel.GetComponent<UISprite>("lockpanel/mission_arrowright").color = ((missionGroupIndex == missionGroupCount - 1) ? Color.gray : Color.white);
        string selectedBg = "frame_mission_02";
        string noSelectBg = "frame_mission_01";
        string selectedLineTop = "bar_mission_02_top";
        string noSelectLineTop = "bar_mission_01_op";
        string selectedLineBottom = "bar_mission_02_di";
        string noSelectLineBottom = "bar_mission_01_di";
        // Highlights the selected type's button frame and corner lines, whitens its labels, greys
        // the other types, and replaces its count label with the position. A type value outside
        // the five cases leaves every highlight as it was.
        switch (missionType)
        {
            case MissionInfo.TYPE_SNIPER:
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = selectedBg;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = selectedLineTop;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = selectedLineBottom;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = noSelectLineBottom;

                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;

                // Example: third sniper mission of 12 in the group reads "3/12", in place of the
                // progress string set above.
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").text = (currentMissionIndex + 1) + "/" + GameData.Instance.GetMissionCount(missionGroupIndex + 1, MissionInfo.TYPE_SNIPER);
                break;
            case MissionInfo.TYPE_ASSAULT:
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = selectedBg;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = selectedLineTop;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = selectedLineBottom;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = noSelectLineBottom;

                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").text = (currentMissionIndex + 1) + "/" + GameData.Instance.GetMissionCount(missionGroupIndex + 1, MissionInfo.TYPE_ASSAULT);
                break;
            case MissionInfo.TYPE_PISTOL:
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = selectedBg;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = selectedLineTop;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = selectedLineBottom;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = noSelectLineBottom;

                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.white;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").text = (currentMissionIndex + 1) + "/" + GameData.Instance.GetMissionCount(missionGroupIndex + 1, MissionInfo.TYPE_PISTOL);
                break;
            case MissionInfo.TYPE_DAILY:
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = selectedBg;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = selectedLineTop;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = selectedLineBottom;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = noSelectLineBottom;

                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.white;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").text = (currentMissionIndex + 1) + "/" + GameData.Instance.GetMissionCount(missionGroupIndex + 1, MissionInfo.TYPE_DAILY);
                break;
            case MissionInfo.TYPE_BLACKOPS:
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniperbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assaultbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistolbutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailybutton").spriteName = noSelectBg;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsbutton").spriteName = selectedBg;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_sniper_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_assaultpanel/mission_assault_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("mission_pistolpanel/mission_pistol_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_tl").spriteName = noSelectLineTop;
                missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_daily_br").spriteName = noSelectLineBottom;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_tl").spriteName = selectedLineTop;
                missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackops_br").spriteName = selectedLineBottom;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_snipercount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_sniperpanel/mission_sniperlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_assaultpanel/mission_assaultlabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistolcount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_pistolpanel/mission_pistollabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailycount").color = Color.gray;
                missionpanel.GetComponent<UILabel>("extrapanel/mission_dailypanel/mission_dailylabel").color = Color.gray;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopslabel").color = Color.white;
                missionpanel.GetComponent<UILabel>("mission_main_mission/mission_blackopspanel/mission_blackopscount").text = (currentMissionIndex + 1) + "/" + GameData.Instance.GetMissionCount(missionGroupIndex + 1, MissionInfo.TYPE_BLACKOPS);
                break;
        }

        // The daily panel's gun icon follows the preferred daily weapon's type 1, 2 or 3. Other
        // types, or no weapon, leave the sprite unchanged.
        WeaponInfo weaponForecastInfo = GameData.Instance.GetWeaponInfo(GameContext.Instance.GetKvPref<string>("DAILY_WEAPON"));
        if (weaponForecastInfo != null)
        {
            switch (weaponForecastInfo.type)
            {
                case 1:
                    missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_sniper01";
                    break;
                case 2:
                    missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_assault01";
                    break;
                case 3:
                    missionpanel.GetComponent<UISprite>("extrapanel/mission_dailypanel/mission_dailymissongun").spriteName = "ic_pistol01";
                    break;
            }
        }
        // Alternates the sniper and black ops art by group parity: indices 0 and 2 use the _01
        // sprites, indices 1 and 3 use _02.
        if (missionGroupIndex % 2 == 0)
        {
            missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsicon").spriteName = "im_blackops_01";
            missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_snipermissonicon").spriteName = "im_sniper_01";
        }
        else
        {
            missionpanel.GetComponent<UISprite>("mission_main_mission/mission_blackopspanel/mission_blackopsicon").spriteName = "im_blackops_02";
            missionpanel.GetComponent<UISprite>("mission_sniperpanel/mission_snipermissonicon").spriteName = "im_sniper_02";
        }
    }

    /// <summary>
    /// With exactly one message, that message must be a MissionInfo to jump to, and its type
    /// becomes the selected type. A daily mission is replaced by GameData's daily mission at group
    /// and index 0. Other missions derive the group from mission_group - 1 and the index from
    /// GetIndex. Otherwise the mission comes from the current group, type and index. The redraw
    /// steps follow in order.
    /// </summary>
    public override void Reset(params object[] messages)
    {
        base.Reset(messages);
        // The top bar holder receives the same messages as the panel.
        GetCompHolder("main_topbar").Reset(messages);
        if (messages.Length == 1)
        {
            // A message that is not a MissionInfo makes this cast throw an InvalidCastException.
            missionInfo = (MissionInfo)messages[0];
            missionType = missionInfo.type;

            if (missionInfo.type == MissionInfo.TYPE_DAILY)
            {
                missionInfo = GameData.Instance.GetDailyMission();
                missionGroupIndex = 0;
                currentMissionIndex = 0;
            }
            else
            {
                missionGroupIndex = missionInfo.mission_group - 1;
                currentMissionIndex = GameData.Instance.GetIndex(missionInfo);
            }
        }
        else
        {
            missionInfo = GameData.Instance.GetMissionInfo(missionGroupIndex + 1, missionType, currentMissionIndex);
        }
        lastMissionInfo = GameData.Instance.GetLastMissionInfo(missionInfo);
        missionGroup = GameData.Instance.GetMissionGroup(missionGroupIndex);
        // The raw equipped weapon is immediately replaced by GameData.WeaponInfoCalc's result,
        // which the recommendation and start checks use.
        weaponInfo = GameData.Instance.GetEquipedWeaponInfo(missionInfo.weapon_type);
        weaponInfo = GameData.Instance.WeaponInfoCalc(weaponInfo);
        // Both counts must be set before SetMissionInfo, which builds the "n/m" label and arrow
        // colours from them. OnClick also clamps with them later.
        missionCountByType = GameData.Instance.GetMissionInfos(missionGroupIndex + 1, missionType).Count;
        missionGroupCount = GameData.Instance.GetMissionGroups().Count;
        // SetRecommendInfos needs weaponInfo and missionInfo from above. CheckRecommendPackage
        // runs last, so UpdateUI's daily label uses values from this Reset.
        SetDownload();
        SetMissionInfo();
        SetRecommendInfos();
        SetFestival();
        CheckRecommendPackage();
    }

    /// <summary>
    /// The event panel is shown only when a festival is available and daily missions are unlocked.
    /// The daily panel's TweenAnchor is switched on and off with it. festivalInfo is kept for the
    /// event button either way, even when the panel is hidden.
    /// </summary>
    private void SetFestival() {
        festivalInfo = Singleton<FestivalManager>.Instance.GetAvailableFestival();

        NGUICompHolder missionpanel = GetCompHolder("missionpanel");
        if (festivalInfo != null && GameData.Instance.IsMissionUnlock("daily"))
        {
            missionpanel.GetChild("extrapanel/mission_eventpanel").SetActiveRecursively(true);
            missionpanel.GetComponent<TweenAnchor>("extrapanel/mission_dailypanel").enabled = true;
            missionpanel.GetComponent<UILabel>("extrapanel/mission_eventpanel/mission_eventlabel").text = festivalInfo.name;
            NGUIRes.SetSprite(missionpanel.GetComponent<UISprite>("extrapanel/mission_eventpanel/mission_eventmissonicon"), festivalInfo.icon1);
        }
        else
        {
            missionpanel.GetChild("extrapanel/mission_eventpanel").SetActiveRecursively(false);
            missionpanel.GetComponent<TweenAnchor>("extrapanel/mission_dailypanel").enabled = false;
        }
    }

    private void RateCheck()
    {
    }
	
    /// <summary>
    /// After the base push transition finishes, it runs RateCheck and then the guide check.
    /// </summary>
    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        yield return base.PushIn(state, messages);
        RateCheck();
        CheckGuideInfo();
    }

    /// <summary>
    /// Same steps as PushIn, followed by OnShowAds to show the feature view.
    /// </summary>
    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        yield return base.PopIn(state, messages);
        RateCheck();
        CheckGuideInfo();
        OnShowAds();
    }

    /// <summary>
    /// The getter always returns the registered MainState, ignoring the value the setter passes to
    /// the base class.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            return NGUIManager.Instance.GetState(typeof(MainState).Name);
        }
        set
        {
            base.LastState = value;
        }
    }

    /// <summary>
    /// Shows the platform feature view anchored bottom-left in landscape. OnHideAds removes it.
    /// </summary>
    public override void OnShowAds() {
        DoodlePlatform.ShowFeatureviewRect(DoodlePlatform.LAND_BOTTOM_LEFT);
    }
    public override void OnHideAds() {
        DoodlePlatform.HideFeatureview();
    }
}
