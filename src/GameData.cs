/*
 * Acts as the game's data layer over a SQLite database: it reads static design tables (items,
 * missions, weapons, upgrades, VIP and level thresholds, offers, guides, festivals, paints) and
 * writes back player progress through the ORM base class. Every lookup calls SelectAll and scans
 * or filters the result, so lists are rebuilt on each call rather than indexed. Inventory changes
 * all go through UpdateItemInfo, which clamps counts, posts an event, persists the row and updates
 * counters and analytics in the shared GameContext singleton. Daily missions, daily challenges,
 * equipped weapons and once-a-day guide flags are kept as key/value prefs in GameContext, and the
 * getters regenerate them when the pref is empty. Access goes through the lazily created Instance,
 * whose constructor runs Prepare once to fill derived fields on mission and weapon rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using jalriNor.Excel;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Legion;

using CharacterInfo = jalriNor.Excel.CharacterInfo;

/// <summary>
/// Singleton data facade over the ORM model; the ID_* constants are the ItemInfo row ids passed to
/// UpdateItemInfo and GetItemInfo, and the TIMER_* prefixes are joined with a key to name
/// background timers.
/// </summary>
public class GameData : SqliteOrmModel, IGameData {

    #region   constants
    /** Background Timer - Energy. */
    public const string TIMER_ENERGY = "TIMER_ENERGY";
    /** Background Timer - Session. */
    public const string TIMER_SESSION = "TIMER_SESSION";
    /** Background Timer - LTO. */
    public const string TIMER_LTO_ = "TIMER_LTO_";
    /** Background Timer - Weapon Upgrade. */
    public const string TIMER_WEAPONUPGRADE_ = "WeaponUpgrade_";

    /** Currency ID - USD. */
    public const string ID_USD = "USD";
    /** Currency ID - Golds. */
    public const string ID_GOLDS = "item02";
    /** Currency ID - Bucks. */
    public const string ID_BUCKS = "item01";
    /** Currency ID - Energy. */
    public const string ID_ENERGY = "item03";

    /** Item ID - Explode Bullet. */
    public const string ID_EXPLODEBULLET = "item04";
    /** Item ID - Unlimit Bullet. */
    public const string ID_UNLIMITBULLET = "item05";
    /** Item ID - EagleEye. */
    public const string ID_EAGLEEYE = "item06";
    /** Item ID - Exp. */
    public const string ID_EXP = "itemexp";
    /** Item ID - Vip. */
    public const string ID_VIP = "vip";

    /** Unlock Mission - Bop. */
    public const string ID_UNLOCK_BOP = "bop";
    /** Unlock Mission - Assault. */
    public const string ID_UNLOCK_ASSAULT = "assault";
    /** Unlock Mission - Pistol. */
    public const string ID_UNLOCK_PISTOL = "pistol";
    /** Unlock Mission - Daily Mission. */
    public const string ID_UNLOCK_DAILY = "daily";

    public const int TYPE_GREEN = 0;
    public const int TYPE_YELLOW = 1;
    public const int TYPE_RED = 2;

    /// <summary>
    /// Returned by GetDbName, which the ORM base uses to pick the database file.
    /// </summary>
    public const string DB_NAME = "game.db";

    public const string DIR_CHARACTER = "Character/";
    #endregion

    #region   private properties
    /// <summary>
    /// The single shared instance handed out by Instance; Clear and CloseConnection set it back to
    /// null.
    /// </summary>
    private static GameData sInstance = null;
    /// <summary>
    /// Only the Instance getter takes this lock.
    /// </summary>
    private static object sLock = new object();
    #endregion

    #region   public properties
    /// <summary>
    /// Set by BuyLtoInfo to the offer key just before a real-money purchase request is made.
    /// </summary>
    public static string sPurchaseLtoKey = string.Empty;

    public static GameData Instance {
        get {
            // The boot builds it on a worker thread; a main-thread caller meanwhile waits for that
            // one. Clear and CloseConnection null the field, so the next access builds a fresh
            // instance and runs Prepare again.
            lock (sLock) {
                if (sInstance == null) {
                    sInstance = new GameData();
                }

                return sInstance;
            }
        }
    }

    /// <summary>
    /// Public, so instances other than the singleton can be built; each one runs Prepare, and when
    /// reached through Instance this happens while sLock is held.
    /// </summary>
    public GameData() {
        Prepare();
    }
    #endregion

    #region   prepare
    /// <summary>
    /// Per-instance guard so Prepare's work runs once even if Prepare is called again.
    /// </summary>
    private bool isPrepared = false;
    public static bool sPrepared = false;
    /* Cache for random character info */
    public Dictionary<string, CharacterInfo> cachedRandomCharacterInfo = new Dictionary<string, CharacterInfo>();

    /// <summary>
    /// Generator.
    /// </summary>
    private static Generator sGenerator = null;

    /// <summary>
    /// Prepare this instance.
    /// </summary>
    public void Prepare() {
        // Prepare is called from the constructor, so this flag makes any later explicit call a
        // no-op.
        if (!isPrepared) {
            isPrepared = true;

            List<AchievementInfo> achievements = SelectAll<AchievementInfo>();
            for (int i = 0; i < achievements.Count; ++i) {
                achievements[i].Init();
            }

            List<DailyChallengeInfo> dailyChallenges = SelectAll<DailyChallengeInfo>();
            for (int i = 0; i < dailyChallenges.Count; ++i) {
                dailyChallenges[i].Init();
            }

            List<MissionInfo> mInfos = GetMissionInfos();
            for (int i = 0; i < mInfos.Count; ++i) {
                MissionInfo mInfo = mInfos[i];
                // Groups numbered 999 and above get no group link; mission_group is treated as
                // 1-based here, hence the minus one before indexing the group table.
                if (mInfo.mission_group < 999) {
                    mInfo.missionGroup = GetMissionGroup(mInfo.mission_group - 1);
                    // Without a group or a download list, asNames is left untouched for this
                    // mission.
                    if (mInfo.missionGroup != null && !string.IsNullOrEmpty(mInfo.missionGroup.download_urls)) {
                        // Example: download_urls "a,b" becomes the two names a and b.
                        mInfo.asNames = mInfo.missionGroup.download_urls.Split(',');
                    }
                }
            }

            List<WeaponInfo> wInfos = GetWeaponInfos();
            for (int i = 0; i < wInfos.Count; ++i) {
                WeaponInfo wInfo = wInfos[i];
                // Each weapon gets its derived name from model_id plus the "_asl" suffix, and its
                // part names from the comma-separated download_url.
                wInfo.asName = wInfo.model_id + "_asl";
                wInfo.partAsNames = wInfo.download_url.Split(',');
            }
        }
    }
    #endregion

    #region  game data methods
    /// <summary>
    /// Clears the instance.
    /// </summary>
    public static void Clear() {
        // Closes the current instance's connection first; CloseConnection also nulls sInstance, so
        // the next Instance access builds a new object and reruns Prepare.
        if (sInstance != null) {
            sInstance.CloseConnection();
        }

        sInstance = null;
    }

    /// <summary>
    /// Closes the connection.
    /// </summary>
    public override void CloseConnection() {
        // Nulls the shared field even when called on an instance that is not the singleton.
        base.CloseConnection();

        sInstance = null;
    }

    /// <summary>
    /// workaround for editor. workaround for editor.
    /// </summary>
    /// <returns></returns>
    public static Generator WorkaroundNewGenerator()
    {
        // Runs the connection-string step and GetGenerateInfos only when no generator exists yet;
        // if NewGenerator already created one, both steps are skipped and the existing generator
        // is returned.
        if (sGenerator == null)
        {
            YxSqliteHelper.GetConnectionString(String.Empty);
            //导出excel表必须要执行下面这句, 不然会报SqliteOrmModel.sConnectionString为空的错误
            sGenerator = new SniperGenerator();
            sGenerator.GetGenerateInfos();
        }
        return sGenerator;
    }

    /// <summary>
    /// new Generator.
    /// </summary>
    protected override Generator NewGenerator() {
        // Lazily creates the shared generator on first request and reuses it afterward.
        if (sGenerator == null) {
            sGenerator = new SniperGenerator();
        }

        return sGenerator;
    }

    /// <summary>
    /// get database file name.
    /// </summary>
    protected override string GetDbName() {
        return DB_NAME;
    }

    #region   item info
    /// <summary>
    /// Gets the item info.
    /// </summary>
    /// <returns>The item info.</returns>
    /// <param name="id">Identifier.</param>
    public ItemInfo GetItemInfo(string id) {
        // Linear scan of the whole item table on each call, with an exact, case-sensitive id
        // match; returns null when no row matches.
        List<ItemInfo> itemInfos = SelectAll<ItemInfo>();

        for (int i = 0; i < itemInfos.Count; ++i) {
            ItemInfo itemInfo = itemInfos[i];
            if (itemInfo.ID.Equals(id)) {
                return itemInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Updates the item info.
    /// </summary>
    /// <returns>The item info.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="count">Count.</param>
    public void UpdateItemInfo(string id, int count, bool limit = true) {
        //items have limit
        ItemInfo itemInfo = GetItemInfo(id);
        // An unknown id does nothing: no event, no write, no counters.
        if (itemInfo != null) {
            itemInfo.count += count;
            // With limit on, the result is held within 0..count_limit; example: count 10, limit
            // 12, adding 5 gives 15, stored as 12. Passing limit false lets the count exceed
            // count_limit or go below zero.
            if (limit) {
                itemInfo.count = Mathf.Max(0, Mathf.Min(itemInfo.count, itemInfo.count_limit));
            }

            // The event is posted with the new count before the row is written by Update.
            Singleton<DoodleLegion>.Instance.EventPost<ItemInfo>(itemInfo);

            Update<ItemInfo>(itemInfo);

            // Any item id containing "Weapon" whose weapon row has type 1 bumps the sniper-owned
            // counter on every call, whatever the sign of count.
            if (itemInfo.ID.Contains("Weapon")) {
                WeaponInfo wInfo = GetWeaponInfo(id);
                switch (wInfo.type) {
                    case 1:
                        Singleton<GameContext>.Instance.st_sniper_owned++;
                        break;
                }
            }

            // An id of the form X_Time maps to paint id X, and that paint's TriggerTime is called
            // after the item change.
            if (itemInfo.ID.Contains("PaintInfo") && itemInfo.ID.Contains("_Time")) {
                string paintId = itemInfo.ID.Replace("_Time", string.Empty);
                PaintInfo paintInfo = Instance.GetPaintInfo(paintId);
                if (paintInfo != null) {
                    paintInfo.TriggerTime();
                }
            }

            //singleton data
            switch (id) {
                // For golds, a positive count logs a gain tagged with the current UI state key and
                // last click; zero or negative counts increment the gold-spent counter, log the
                // amount and play the collect sound.
                case ID_GOLDS:
                    if (count > 0) {
						Singleton<FlurryLogger>.Instance.Gold_Out(SingletonScript<NGUIManager>.Instance.CurrentStateKey + "_" + NGUIClick.sLastClick);
                    } else {
                        Singleton<GameContext>.Instance.st_gold_spent++;

						Singleton<FlurryLogger>.Instance.Gold_Spent(SingletonScript<NGUIManager>.Instance.CurrentStateKey + "_" + NGUIClick.sLastClick, count.ToString());
						SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift");
                    }
                    break;

                // Bucks follow the same split, but the earned counter is bumped on positive counts
                // and spending is only logged.
                case ID_BUCKS:
                    if (count > 0) {
                        Singleton<GameContext>.Instance.st_bucks_earned++;

						Singleton<FlurryLogger>.Instance.Cash_Out(SingletonScript<NGUIManager>.Instance.CurrentStateKey + "_" + NGUIClick.sLastClick);
                    } else {
						Singleton<FlurryLogger>.Instance.Cash_Spent(SingletonScript<NGUIManager>.Instance.CurrentStateKey + "_" + NGUIClick.sLastClick, count.ToString());
						SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift");
                    }
                    break;

                case ID_ENERGY:
                    // Mirrors the stored energy count into GameContext after clamping, so the
                    // context value matches the written row.
                    Singleton<GameContext>.Instance.energy_count = itemInfo.count;
                    break;
            }
        }
    }

    /// <summary>
    /// Gets the power ups.
    /// </summary>
    /// <returns>The power ups.</returns>
    public List<ItemInfo> GetPowerUps() {
        // The list is always three entries in this fixed order; an entry is null when its item row
        // is missing.
        List<ItemInfo> itemInfos = new List<ItemInfo>();
        itemInfos.Add(GetItemInfo(ID_UNLIMITBULLET));
        itemInfos.Add(GetItemInfo(ID_EXPLODEBULLET));
        itemInfos.Add(GetItemInfo(ID_EAGLEEYE));
        return itemInfos;
    }

    /// <summary>
    /// Cost the energy.
    /// </summary>
    /// <returns><c>true</c>, if energy has been cost, <c>false</c> otherwise.</returns>
    /// <param name="count">Count.</param>
    public bool CostEnergy(int count) {
        ItemInfo itemInfo = GetItemInfo(ID_ENERGY);
        // Energy is spent only when the full cost is available, and the deduction uses limit false
        // so it is not clamped.
        if (itemInfo.count >= count) {
            UpdateItemInfo(ID_ENERGY, -count, false);

            TimeProvider.BgTimer bgTimer = Singleton<DoodleLegion>.Instance.GetBgTimer(TIMER_ENERGY);
            // Starts the energy background timer only if none is running, so an existing timer
            // keeps its schedule.
            if (bgTimer == null) {
                SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer(TIMER_ENERGY, 0, 10, 0);
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// Gets the energy cost count.
    /// </summary>
    /// <returns>The energy cost count.</returns>
    public int GetEnergyCostCount() {
        ItemInfo energy = GetItemInfo(ID_ENERGY);
        ItemInfo priceItem = GetItemInfo(energy.price);
        // Cost to refill is price_count per missing point; example: limit 12, count 5, price_count
        // 2 gives 14. A count above the limit gives a negative result.
        int count = energy.price_count * (energy.count_limit - energy.count);
		return count;
    }

    /// <summary>
    /// Fills the energy.
    /// </summary>
    /// <returns><c>true</c>, if energy has been filled, <c>false</c> otherwise.</returns>
    public bool FillEnergy() {
        ItemInfo energy = GetItemInfo(ID_ENERGY);
        ItemInfo priceItem = GetItemInfo(energy.price);
        // Same cost formula as GetEnergyCostCount, charged in the item named by energy.price.
        int count = energy.price_count * (energy.count_limit - energy.count);
        if (priceItem.count >= count) {
            UpdateItemInfo(energy.price, -count);
            // Adds count_limit and relies on the clamp in UpdateItemInfo to land exactly on the
            // limit; example: 5 plus 12 gives 17, stored as 12.
            UpdateItemInfo(ID_ENERGY, energy.count_limit);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Is the energy full.
    /// </summary>
    /// <returns><c>true</c>, if energy full was ised, <c>false</c> otherwise.</returns>
    public bool IsEnergyFull() {
        ItemInfo energy = GetItemInfo(ID_ENERGY);
        // Also true when energy sits above the limit after unclamped additions.
        return energy.count >= energy.count_limit;
    }
    #endregion
	
    #region   mission
    /// <summary>
    /// Gets the mission groups.
    /// </summary>
    /// <returns>The mission groups.</returns>
    public List<MissionGroup> GetMissionGroups() {
        List<MissionGroup> missionGroups = SelectAll<MissionGroup>();

        // Devices below the system level threshold see only the first mission group.
        if (SysInfoManager.IsSysLevelHigh) {
            return missionGroups;
        }

        return missionGroups.Take(1).ToList();
    }

    /// <summary>
    /// Gets the mission group.
    /// </summary>
    /// <returns>The mission group.</returns>
    /// <param name="index">Index.</param>
    public MissionGroup GetMissionGroup(int index) {
        List<MissionGroup> missionGroups = SelectAll<MissionGroup>();
        // An index past the end falls back to the first group rather than failing.
        return (index < missionGroups.Count ? missionGroups[index] : missionGroups[0]);
    }

    /// <summary>
    /// Gets the last mission info.
    /// </summary>
    /// <returns>The last mission info.</returns>
    /// <param name="missionInfo">Mission info.</param>
    public MissionInfo GetLastMissionInfo(MissionInfo missionInfo) {
        List<MissionInfo> missionInfos = GetMissionInfos();
        MissionInfo lastInfo = missionInfo;

        for (int i = 0; i < missionInfos.Count; ++i) {
            MissionInfo mInfo = missionInfos[i];
            if (mInfo.ID.Equals(missionInfo.ID)) {
                // Steps back one place in mission_order; the first mission returns itself, and a
                // mission not found in the list returns the argument unchanged.
                int index = Mathf.Max(0, Mathf.Min(i - 1, missionInfos.Count - 1));
                lastInfo = missionInfos[index];
                break;
            }
        }

        return lastInfo;
    }

    public int GetNextMissionInfoIndex(int groupIndex, int type) {
        int index = 0;
        // groupIndex is 0-based, while mission_group values are 1-based, hence the plus one.
        List<MissionInfo> missionInfos = Instance.GetMissionInfos(groupIndex + 1, type);
        for (int i = 0; i < missionInfos.Count; ++i) {
            // Returns the position of the first unfinished mission; when all are done the index
            // stays 0.
            if (!missionInfos[i].is_done) {
                index = Mathf.Max(i, 0);
                break;
            }
        }

        // Types 4 and 6 always report index 0 regardless of progress.
        if (type == 4 || type == 6) {
            index = 0;
        }
        return index;
    }

    /// <summary>
    /// Gets the next mission info.
    /// </summary>
    /// <returns>The next mission info.</returns>
    public MissionInfo GetNextMissionInfo() {
        List<MissionInfo> missionInfos = GetMissionInfos();
        for (int i = 0; i < missionInfos.Count; ++i) {
            MissionInfo mInfo = missionInfos[i];
            // Daily and event missions are skipped, so this follows the main progression in
            // mission_order.
            if (!mInfo.is_done && mInfo.type != MissionInfo.TYPE_DAILY && mInfo.type != MissionInfo.TYPE_EVENT) {
                return mInfo;
            }
        }
        // When every eligible mission is done, the first mission overall is returned.
        return missionInfos[0];
    }

    /// <summary>
    /// Gets the next mission info.
    /// </summary>
    /// <returns>The next mission info.</returns>
    /// <param name="missionInfo">Mission info.</param>
    public MissionInfo GetNextMissionInfo(MissionInfo missionInfo) {
        MissionInfo nextInfo = missionInfo;

        // Daily and event missions have no successor of their own, so they hand off to the next
        // main mission.
        if (missionInfo.type == MissionInfo.TYPE_DAILY || missionInfo.type == MissionInfo.TYPE_EVENT) {
            nextInfo = GetNextMissionInfo();
            return nextInfo;
        }

        List<MissionUnlock> mUnlocks = SelectAll<MissionUnlock>();
        List<MissionGroup> mGroups = SelectAll<MissionGroup>();

        string type = string.Empty;
        MissionGroup mGroup = null;

        //find unlocked mission type
        for (int i = 0; i < mUnlocks.Count; ++i) {
            MissionUnlock mUnlock = mUnlocks[i];
            // The whole unlock_condition string must equal this mission's ID, so a comma-separated
            // condition naming several missions does not match here; with several matching rows,
            // the last one wins.
            if (mUnlock.unlock_condition.Equals(missionInfo.ID)) {
                type = mUnlock.mission_type;
            }
        }

        //find unlocked mission group
        for (int i = 0; i < mGroups.Count; ++i) {
            MissionGroup mg = mGroups[i];
            // Group ids are matched against the unlock's mission_type; if none matches, mGroup
            // stays null and the same-group branch is used.
            if (type.Equals(mg.ID)) {
                mGroup = mg;
            }
        }

        List<MissionInfo> missionInfos = GetMissionInfos();

        //jump to new group
        if (mGroup != null) {
            for (int i = 0; i < missionInfos.Count; ++i) {
                MissionInfo mInfo = missionInfos[i];
                // Jumps to the first unfinished mission of the newly unlocked group; if all of
                // them are done, nothing is returned here and the argument itself comes back at
                // the end.
                if (mInfo.mission_group.Equals(mGroup.mission_group) && !mInfo.is_done) {
                    nextInfo = mInfo;
                    return nextInfo;
                }
            }
        } else {
            //jump to next mission on current group
            for (int i = 0; i < missionInfos.Count; ++i) {
                MissionInfo mInfo = missionInfos[i];
                if (mInfo.ID.Equals(missionInfo.ID)) {
                    // Moves one place forward in mission_order; the last mission returns itself.
                    int index = Mathf.Max(0, Mathf.Min(i + 1, missionInfos.Count - 1));
                    nextInfo = missionInfos[index];
                    return nextInfo;
                }
            }
        }

        return nextInfo;
    }

    /// <summary>
    /// Gets the mission info.
    /// </summary>
    /// <returns>The mission info.</returns>
    /// <param name="group">Group.</param>
    /// <param name="index">Index.</param>
    public MissionInfo GetMissionInfo(int group, int index) {
        List<MissionInfo> missionInfos = GetMissionInfos(group);
        if (missionInfos.Count == 0) {
            return null;
        }

        // Index is clamped to the list; example: with 3 missions, 7 gives the last and -1 gives
        // the first.
        return missionInfos[Mathf.Max(0, Mathf.Min(missionInfos.Count - 1, index))];
    }

    /// <summary>
    /// Gets the mission info.
    /// </summary>
    /// <returns>The mission info.</returns>
    /// <param name="group">Group.</param>
    /// <param name="index">Index.</param>
    public MissionInfo GetMissionInfo(int group, int type, int index) {
        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        if (missionInfos.Count == 0) {
            return null;
        }

        return missionInfos[Mathf.Max(0, Mathf.Min(missionInfos.Count - 1, index))];
    }

    /// <summary>
    /// Gets the mission info progress string.
    /// </summary>
    /// <returns>The mission info progress.</returns>
    /// <param name="group">Group.</param>
    /// <param name="type">Type.</param>
    public string GetMissionInfoProgressStr(int group, int type) {
        int count = GetMissionCount(group, type);
        // Shows the mission being played, one past the finished count, capped at the total;
        // example: 3 of 10 done gives "4/10", all 10 done gives "10/10", and an empty group gives
        // "0/0".
        return "" + Mathf.Min(GetFinishMissionCount(group, type) + 1, count) + "/" + count;
    }

    /// <summary>
    /// Gets the mission count.
    /// </summary>
    /// <returns>The mission count.</returns>
    /// <param name="group">Group.</param>
    /// <param name="type">Type.</param>
    public int GetMissionCount(int group, int type) {
        // Type 4 is the single daily mission, so the count is fixed at one.
        if (type == 4) {
            return 1;
        }

        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        return missionInfos.Count;
    }

    /// <summary>
    /// Gets the finish mission count.
    /// </summary>
    /// <returns>The finish mission count.</returns>
    /// <param name="group">Group.</param>
    /// <param name="type">Type.</param>
    public int GetFinishMissionCount(int group, int type) {
        if (type == 4) {
            // For type 4, only the current daily mission's done flag counts.
            return GetDailyMission().is_done ? 1 : 0;
        }

        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        int count = 0;
        for (int i = 0; i < missionInfos.Count; ++i) {
            if (missionInfos[i].is_done) {
                count++;
            }
        }

        return count;
    }

    /// <summary>
    /// Gets the index.
    /// </summary>
    /// <returns>The index.</returns>
    /// <param name="missionInfo">Mission info.</param>
    public int GetIndex(MissionInfo missionInfo) {
        // Returns the position within the mission's own group and type; a mission not found also
        // yields 0, which reads the same as the first position.
        List<MissionInfo> missionInfos = GetMissionInfos(missionInfo.mission_group, missionInfo.type);
        for (int i = 0; i < missionInfos.Count; ++i) {
            MissionInfo mInfo = missionInfos[i];
            if (mInfo.ID == missionInfo.ID) {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Gets the mission info progress.
    /// </summary>
    /// <returns>The mission info progress.</returns>
    /// <param name="group">Group.</param>
    /// <param name="type">Type.</param>
    public float GetMissionInfoProgress(int group, int type) {
        List<MissionInfo> missionInfos = GetMissionInfos(group, type);
        int doneCount = 0;
        for (int i = 0; i < missionInfos.Count; ++i) {
            if (missionInfos[i].is_done) {
                doneCount++;
            }
        }

        // An empty group reports full progress; example: 3 of 4 done gives 0.75.
        return missionInfos.Count != 0 ? doneCount * 1.0f / missionInfos.Count : 1.0f;
    }

    /// <summary>
    /// Gets the mission infos.
    /// </summary>
    /// <returns>The mission infos.</returns>
    public List<MissionInfo> GetMissionInfos() {
        // Sorted ascending by mission_order; since List.Sort is not stable, rows with equal
        // mission_order may come out in any relative order.
        List<MissionInfo> missionInfos = SelectAll<MissionInfo>();
        missionInfos.Sort((MissionInfo m1, MissionInfo m2) => {
            return m1.mission_order - m2.mission_order;
        });
        return missionInfos;
    }

    public MissionInfo GetMissionInfo(int index) {
        List<MissionInfo> missionInfos = GetMissionInfos();
        // The index is not clamped here, unlike the group-based overloads.
        return missionInfos[index];
    }

    /// <summary>
    /// Gets the mission infos.
    /// </summary>
    /// <returns>The mission infos.</returns>
    /// <param name="group">Group.</param>
    public List<MissionInfo> GetMissionInfos(int group) {
        List<MissionInfo> missionInfos = GetMissionInfos();
        List<MissionInfo> results = new List<MissionInfo>();

        for (int i = 0; i < missionInfos.Count; ++i) {
            MissionInfo mInfo = missionInfos[i];
            if (mInfo.mission_group == group) {
                results.Add(mInfo);
            }
        }

        return results;
    }

    /// <summary>
    /// Gets the mission infos.
    /// </summary>
    /// <returns>The mission infos.</returns>
    /// <param name="group">Group.</param>
    /// <param name="type">Type.</param>
    public List<MissionInfo> GetMissionInfos(int group, int type) {
        List<MissionInfo> missionInfos = GetMissionInfos();
        List<MissionInfo> results = new List<MissionInfo>();

        // Type 4 ignores the group and yields just the daily mission, which may pick and store a
        // new daily mission as a side effect.
        if (type == 4) {
            results.Add(GetDailyMission());
        } else {
            for (int i = 0; i < missionInfos.Count; ++i) {
                MissionInfo mInfo = missionInfos[i];
                // Both group and type must match; order follows mission_order.
                if (mInfo.mission_group == group && mInfo.type == type) {
                    results.Add(mInfo);
                }
            }
        }

        return results;
    }

    /// <summary>
    /// Gets the spawn infos.
    /// eg. Sniper_Mission_1_Spawn  Sniper_Mission_2_Spawn
    /// </summary>
    /// <returns>The spawn infos.</returns>
    /// <param name="missionId">Mission identifier.</param>
    public List<SpawnInfo> GetSpawnInfos(string missionId) {
        List<SpawnInfo> spawnInfos = SelectAll<SpawnInfo>();
        List<SpawnInfo> results = new List<SpawnInfo>();

        // The trailing underscore keeps prefix collisions out: "Sniper_Mission_1_" matches
        // Sniper_Mission_1_Spawn but not Sniper_Mission_10_Spawn. The match is a substring test,
        // so the text may appear anywhere in the ID.
        string id = missionId + "_";
        for (int i = 0; i < spawnInfos.Count; ++i) {
            SpawnInfo sInfo = spawnInfos[i];
            if (sInfo.ID.Contains(id)) {
                // Each matching row goes through DeepClone before being added, and GetWantedInfo
                // later rewrites tag and prop on these returned objects.
                results.Add(sInfo.DeepClone());
            }
        }

        return results;
    }

    /// <summary>
    /// Gets the wanted info.
    /// </summary>
    /// <returns>The wanted info.</returns>
    /// <param name="spawnInfos">Spawn infos.</param>
    public SpawnInfo GetWantedInfo(List<SpawnInfo> spawnInfos) {

        // count tracks how many entries are tagged "Target"; a result is given only when it ends
        // at exactly one.
        int count = 0;

        int easterIndex = -1;
        int kittyIndex = -1;
        SpawnInfo targetSp = null;
        for (int i = 0; i < spawnInfos.Count; ++i) {
            SpawnInfo sInfo = spawnInfos[i];
            if (sInfo.tag.Equals("Target")) {
                targetSp = sInfo;
                count++;
            }

            // An easter-egg or random-target entry stops the scan, forces count to 1 and picks a
            // random group "2.0" index to become the target.
            if (sInfo.path.Equals("items/Easter/EasterEgg") ) {
                easterIndex = RandomEasterTarget(spawnInfos);
                count = 1;
                break;
            }

            if (sInfo.path.Equals("items/RandomTarget")) {
                kittyIndex = RandomEasterTarget(spawnInfos);
                count = 1;
                break;
            }

        }

        // Among the man entries in group "2.0", only the chosen index is tagged as target and
        // given a random egg prop, numbered 01 through 05; every other one in that set has its tag
        // cleared.
        if (easterIndex >= 0) {
            for (int i = 0; i < spawnInfos.Count; ++i) {
                SpawnInfo sInfo = spawnInfos[i];
                if (sInfo.path.Equals("items/man/man") && sInfo.group_id.Equals("2.0")) {
                    if (i == easterIndex) {
                        sInfo.tag = "Target";
                        sInfo.prop = "easter_eggs_" + UnityEngine.Random.Range(1, 6).ToString("00");

                        if (sInfo.prop.Contains("06") || sInfo.prop.Contains("00")) {
                            sInfo.prop = "easter_eggs_01";
                        }
                        // If the chosen index is not a man entry, targetSp keeps whichever Target
                        // was seen before the break, or null.
                        targetSp = sInfo;
                    } else {
                        sInfo.tag = string.Empty;
                    }
                }
            }
        }

        // Same re-tagging for the random-target case, but without a prop.
        if (kittyIndex >= 0) {
            for (int i = 0; i < spawnInfos.Count; ++i) {
                SpawnInfo sInfo = spawnInfos[i];
                if (sInfo.path.Equals("items/man/man") && sInfo.group_id.Equals("2.0")) {
                    if (i == kittyIndex) {
                        sInfo.tag = "Target";
                        targetSp = sInfo;
                    } else {
                        sInfo.tag = string.Empty;
                    }
                }
            }
        }

        // With no special entry, zero targets or two or more targets both give null.
        if (count != 1) {
            targetSp = null;
        }
        return targetSp;
    }

    /// <summary>
    /// Randoms the easter target.
    /// </summary>
    /// <returns>The easter target.</returns>
    /// <param name="spawnInfos">Spawn infos.</param>
    public int RandomEasterTarget(List<SpawnInfo> spawnInfos) {
        int r = 10;
        // Up to ten random draws look for a group "2.0" entry; then a linear scan finds the first
        // one; with none at all, index 0 is returned.
        while (r > 0) {
            r--;
            int index = UnityEngine.Random.Range(0, spawnInfos.Count);
            SpawnInfo sp = spawnInfos[index];
            if (sp.group_id.Equals("2.0")) {
                return index;
            }
        }

        for (int i = 0; i < spawnInfos.Count; i++) {
            SpawnInfo sp = spawnInfos[i];
            if (sp.group_id.Equals("2.0")) {
                return i;
            }
        }

        return 0;
    }

    /// <summary>
    /// Gets the character info.
    /// </summary>
    /// <returns>The character info.</returns>
    /// <param name="id">Identifier.</param>
    public CharacterInfo GetCharacterInfo(string spawnId, string id) {
        // A lookup for "CharacterInfo_000" means a random character: one whose ID contains "_R" is
        // drawn and cached per spawn id, so the same spawn keeps its character on later calls.
        List<CharacterInfo> cInfos = SelectAll<CharacterInfo>();

        if (id.Equals("CharacterInfo_000")) {
            CharacterInfo cInfo = null;
            if (!cachedRandomCharacterInfo.TryGetValue(spawnId, out cInfo)) {
                // Draws repeat until an "_R" character is hit; the loop has no other way out.
                while (true) {
                    int index = UnityEngine.Random.Range(0, cInfos.Count);
                    cInfo = cInfos[index];
                    if (cInfo.ID.Contains("_R")) {
                        cachedRandomCharacterInfo[spawnId] = cInfo;
                        return cInfo;
                    }
                }           
            }
            return cInfo;
        } else {
            // Any other id is an exact lookup, returning null if absent.
            for (int i = 0; i < cInfos.Count; ++i) {
                CharacterInfo cInfo = cInfos[i];
                if (cInfo.ID.Equals(id)) {
                    return cInfo;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Buies the item info pack.
    /// </summary>
    /// <returns><c>true</c>, if item info pack was bought, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="count">Count.</param>
    public bool BuyItemInfoPack(string id, int count = 1) {
        ItemInfo info = GetItemInfo(id);
        ItemInfo priceInfo = GetItemInfo(info.price);

        // A pack costs price_count once, whatever count is granted; example: price_count 50 and
        // count 3 takes 50 and gives 3.
        if (priceInfo.count >= info.price_count) {
            //data
            UpdateItemInfo(info.price, -info.price_count);
            UpdateItemInfo(info.ID, count);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Buies the item info.
    /// </summary>
    /// <returns><c>true</c>, if item info was bought, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="count">Count.</param>
    /// <param name="off">Off.</param>
    public bool BuyItemInfo(string id, int count = 1, float off = 0) {
        ItemInfo info = GetItemInfo(id);
        ItemInfo priceInfo = GetItemInfo(info.price);

        // The check uses the full float cost, but the deduction truncates toward zero; example:
        // price_count 7, count 1, off 0.5 needs 3.5 to pass yet deducts 3.
        if (priceInfo.count >= info.price_count * count * (1.0f - off)) {
            //data
            UpdateItemInfo(info.price, -(int)(info.price_count * count * (1.0f - off)));
            UpdateItemInfo(info.ID, count);

            return true;
        }

        return false;
    }

    /// <summary>
    /// Buies the item info2.
    /// </summary>
    /// <returns><c>true</c>, if item info2 was bought, <c>false</c> otherwise.</returns>
    /// <param name="id">Identifier.</param>
    /// <param name="count">Count.</param>
    /// <param name="off">Off.</param>
    public bool BuyItemInfo2(string id, int count = 1, float off = 0) {
        ItemInfo info = GetItemInfo(id);
        ItemInfo priceInfo = GetItemInfo(info.price2);

        // Here the cost is truncated first and the same integer is checked and deducted, so with
        // price_count 7, count 1 and off 0.5, holding 3 is enough.
        int price = (int)(info.price2_count * count * (1.0f - off));

        if (priceInfo.count >= price) {
            //data
            UpdateItemInfo(info.price2, -price);
            UpdateItemInfo(info.ID, count);

            return true;
        }

        return false;
    }
    #endregion

    #region   weapon info
    /// <summary>
    /// Randoms the recommend weapon info.
    /// </summary>
    /// <returns>The recommend weapon info.</returns>
    /// <param name="type">Type.</param>
    public WeaponInfo RandomRecommendWeaponInfo(int type) {
        // The first call ever returns the configured first daily weapon and sets the flag, so this
        // branch runs once.
        if (!Singleton<GameContext>.Instance.GetKvPref<bool>("TMP_FIRST_WEAPON")) {
            Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_FIRST_WEAPON", true);
            return GetWeaponInfo(Singleton<GameContext>.Instance.daily_first_weapon);
        }

        List<WeaponInfo> wInfos = GetWeaponInfos(type);
        // The last weapon by weapon_order is the fallback and is not part of the random draws,
        // since the integer Random.Range excludes its upper bound.
        WeaponInfo defaultInfo = wInfos[wInfos.Count - 1];
        int i = 0;
        while (i < 10) {
            i++;
            // Up to ten draws look for a weapon not owned and not on the daily ignore list.
            WeaponInfo wInfo = wInfos[UnityEngine.Random.Range(0, wInfos.Count - 1)];
            if ((!wInfo.IsOwned()) && (!Singleton<GameContext>.Instance.daily_ingore_weapon.Contains(wInfo.ID))) {
                return wInfo;
            }
        }

        // The fallback skips the ignore-list check; null means even the fallback is already owned.
        if (defaultInfo.IsOwned()) {
            return null;
        }

        return defaultInfo;
    }

    /// <summary>
    /// Gets the weapon infos.
    /// </summary>
    /// <returns>The weapon infos.</returns>
    public List<WeaponInfo> GetWeaponInfos() {
        List<WeaponInfo> infos = SelectAll<WeaponInfo>();

        infos.Sort((WeaponInfo w1, WeaponInfo w2) => {
            // Ascending by rating_init; callers that need another order re-sort.
            return w1.rating_init - w2.rating_init;
        });

        return infos;
    }

    /// <summary>
    /// Gets the weapon infos.
    /// </summary>
    /// <returns>The weapon infos.</returns>
    /// <param name="type">Type.</param>
    public List<WeaponInfo> GetWeaponInfos(int type) {
        List<WeaponInfo> weaponInfos = GetWeaponInfos();

        List<WeaponInfo> result = new List<WeaponInfo>();

        for (int i = 0; i < weaponInfos.Count; ++i) {
            WeaponInfo wInfo = weaponInfos[i];
            if (wInfo.type.Equals(type)) {
                result.Add(wInfo);
            }
        }

		// The result is ordered by weapon_order, replacing the rating order from GetWeaponInfos.
		result.Sort((WeaponInfo a, WeaponInfo b) => {
			return a.weapon_order - b.weapon_order;
		});

        return result;
    }

    /// <summary>
    /// Gets the equiped weapon info.
    /// </summary>
    /// <returns>The equiped weapon info.</returns>
    /// <param name="type">Type.</param>
    public WeaponInfo GetEquipedWeaponInfo(int type) {
        List<WeaponInfo> weaponInfos = GetWeaponInfos(type);
        string equipedSniper = string.Empty;

        // Types 1, 2 and 3 each keep their own pref key; any other type reads as an empty id and
        // falls through to the first weapon without writing a pref.
        switch (type) {
            case 1:
                equipedSniper = Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_SNIPER");
                break;
            case 2:
                equipedSniper = Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_ASSUALT");
                break;
            case 3:
                equipedSniper = Singleton<GameContext>.Instance.GetKvPref<string>("PLAYER_EQUIPED_PISTOL");
                break;
        }

        // The stored id must name a weapon of this type to be returned.
        for (int i = 0; i < weaponInfos.Count; ++i) {
            WeaponInfo wInfo = weaponInfos[i];
            if (wInfo.ID.Equals(equipedSniper)) {
                return wInfo;
            }
        }

        // If the stored id matches nothing, the first weapon by weapon_order becomes the equipped
        // one and is saved.
        switch (type) {
            case 1:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_SNIPER", weaponInfos[0].ID);
                break;
            case 2:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_ASSUALT", weaponInfos[0].ID);
                break;
            case 3:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_PISTOL", weaponInfos[0].ID);
                break;
        }

        return weaponInfos[0];
    }

    /// <summary>
    /// Sets the equiped weapon info.
    /// </summary>
    /// <param name="weaponInfo">Weapon info.</param>
    public void SetEquipedWeaponInfo(WeaponInfo weaponInfo) {
        // Must use the same key strings as GetEquipedWeaponInfo; other types are ignored.
        switch (weaponInfo.type) {
            case 1:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_SNIPER", weaponInfo.ID);
                break;
            case 2:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_ASSUALT", weaponInfo.ID);
                break;
            case 3:
                Singleton<GameContext>.Instance.SetKvPref<string>("PLAYER_EQUIPED_PISTOL", weaponInfo.ID);
                break;
        }
    }

    /// <summary>
    /// Is sale the weapon.
    /// </summary>
    /// <returns><c>true</c>, if sale was ised, <c>false</c> otherwise.</returns>
    public bool IsSale(int weaponType) {
        List<WeaponInfo> wInfos = SelectAll<WeaponInfo>();
        for (int i = 0; i < wInfos.Count; ++i) {
            WeaponInfo wInfo = wInfos[i];
            // True when any weapon of the given type is under a limited-time offer.
            if (wInfo.type == weaponType && wInfo.IsLto()) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the weapon info.
    /// </summary>
    /// <returns>The weapon info.</returns>
    /// <param name="id">Identifier.</param>
    public WeaponInfo GetWeaponInfo(string id) {
        // Goes through GetWeaponInfos, so each lookup also sorts the whole table.
        List<WeaponInfo> weaponInfos = GetWeaponInfos();
        for (int i = 0; i < weaponInfos.Count; ++i) {
            WeaponInfo wInfo = weaponInfos[i];
            if (wInfo.ID.Equals(id)) {
                return wInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the weapon upgrades.
    /// </summary>
    /// <returns>The weapon upgrades.</returns>
    /// <param name="weaponId">Weapon identifier.</param>
    /// <param name="partName">Part name.</param>
    public List<WeaponUpgrade> GetWeaponUpgrades(string weaponId, string partName) {
        List<WeaponUpgrade> result = new List<WeaponUpgrade>();
        List<WeaponUpgrade> upgrades = SelectAll<WeaponUpgrade>();
        for (int i = 0; i < upgrades.Count; ++i) {
            WeaponUpgrade upgrade = upgrades[i];
            // Upgrades keep table order, which is what the level index in GetWeaponUpgrade and
            // WeaponInfoCalc counts through.
            if (upgrade.weapon_id.Equals(weaponId) && upgrade.type.Equals(partName)) {
                result.Add(upgrade);
            }
        }

        return result;
    }

    /// <summary>
    /// Gets the weapon upgrade.
    /// </summary>
    /// <returns>The weapon upgrade.</returns>
    /// <param name="weaponId">Weapon identifier.</param>
    /// <param name="partName">Part name.</param>
    /// <param name="level">Level.</param>
    public WeaponUpgrade GetWeaponUpgrade(string weaponId, string partName, int level) {
        List<WeaponUpgrade> result = GetWeaponUpgrades(weaponId, partName);
        // The level is clamped to the list; example: with 5 upgrades, level 9 gives the fifth.
        return result[Mathf.Max(0, Mathf.Min(level, result.Count - 1))];
    }

    /// <summary>
    /// Gets the weapon upgrade.
    /// </summary>
    /// <returns>The weapon upgrade.</returns>
    /// <param name="id">Identifier.</param>
    public WeaponUpgrade GetWeaponUpgrade(string id) {
        List<WeaponUpgrade> upgrades = SelectAll<WeaponUpgrade>();
        for (int i = 0; i < upgrades.Count; ++i) {
            WeaponUpgrade upgrade = upgrades[i];
            if (upgrade.ID.Equals(id)) {
                return upgrade;
            }
        }

        return null;
    }

    /// <summary>
    /// Calcs the weapon info.
    /// </summary>
    /// <returns>The weapon info.</returns>
    /// <param name="weaponInfo">Weapon info.</param>
    public WeaponInfo WeaponInfoCalc(WeaponInfo weaponInfo) {
        // Resets the maxima to base stats and the upgraded totals to zero before accumulating, so
        // calling this again does not double-count.
        weaponInfo.damageMax = weaponInfo.damage;
        weaponInfo.reloadMax = weaponInfo.reload;
        weaponInfo.zoomMax = weaponInfo.zoom;
        weaponInfo.stabilityMax = weaponInfo.stability;
        weaponInfo.cartMax = weaponInfo.cart;
        weaponInfo.ratingMax = weaponInfo.rating_init;

        weaponInfo.damageUpgraded = 0;
        weaponInfo.reloadUpgraded = 0;
        weaponInfo.zoomUpgraded = 0;
        weaponInfo.stabilityUpgraded = 0;
        weaponInfo.cartUpgraded = 0;
        weaponInfo.ratingUpgraded = 0;

        weaponInfo.muzzleUpgrades = GetWeaponUpgrades(weaponInfo.ID, "muzzle");
        weaponInfo.bodyUpgrades = GetWeaponUpgrades(weaponInfo.ID, "body");
        weaponInfo.scopeUpgrades = GetWeaponUpgrades(weaponInfo.ID, "scope");
        weaponInfo.magazineUpgrades = GetWeaponUpgrades(weaponInfo.ID, "magazine");

        // Applies the four parts in turn, each adding its own upgrades to the same totals.
        WeaponInfoCalc(weaponInfo, weaponInfo.muzzleUpgrades, weaponInfo.GetPartLevel("muzzle"));
        WeaponInfoCalc(weaponInfo, weaponInfo.bodyUpgrades, weaponInfo.GetPartLevel("body"));
        WeaponInfoCalc(weaponInfo, weaponInfo.scopeUpgrades, weaponInfo.GetPartLevel("scope"));
        WeaponInfoCalc(weaponInfo, weaponInfo.magazineUpgrades, weaponInfo.GetPartLevel("magazine"));

        // Attaches the installed paint, or null when none is installed.
        weaponInfo.paintInfo = GetPaintInfoByWeapon(weaponInfo.ID);

        return weaponInfo;
    }

    private void WeaponInfoCalc(WeaponInfo weaponInfo, List<WeaponUpgrade> weaponUpgrades, int level) {
        // Level is clamped to 0..Count-1, so a level of -1 still counts the first upgrade when the
        // list is non-empty.
        level = Mathf.Max(0, Mathf.Min(weaponUpgrades.Count-1,level));
        if (weaponUpgrades.Count > 0) {
            for (int i = 0; i < weaponUpgrades.Count; ++i) {
                WeaponUpgrade wUpgrade = weaponUpgrades[i];
                // Max totals include every upgrade of the part, while Upgraded totals include
                // entries 0 through level; example: damage upgrades 5, 10, 15 at level 1 add 30 to
                // damageMax and 15 to damageUpgraded.
                weaponInfo.damageMax += wUpgrade.damage;
                weaponInfo.reloadMax += wUpgrade.reload;
                weaponInfo.zoomMax += wUpgrade.zoom;
                weaponInfo.stabilityMax += wUpgrade.stability;
                weaponInfo.cartMax += wUpgrade.cart;
                weaponInfo.ratingMax += wUpgrade.rating;
                if (i <= level) {
                    weaponInfo.damageUpgraded += wUpgrade.damage;
                    weaponInfo.reloadUpgraded += wUpgrade.reload;
                    weaponInfo.zoomUpgraded += wUpgrade.zoom;
                    weaponInfo.stabilityUpgraded += wUpgrade.stability;
                    weaponInfo.cartUpgraded += wUpgrade.cart;
                    weaponInfo.ratingUpgraded += wUpgrade.rating;
                }
            }
        }
    }

    /// <summary>
    /// Gets the property info.
    /// </summary>
    /// <returns>The property info.</returns>
    /// <param name="id">Identifier.</param>
    public PropertyInfo GetPropertyInfo(string id) {
        List<PropertyInfo> pInfos = SelectAll<PropertyInfo>();
        for (int i = 0; i < pInfos.Count; ++i) {
            PropertyInfo pInfo = pInfos[i];
            if (pInfo.ID.Equals(id)) {
                return pInfo;
            }
        }

        return null;
    }
    #endregion

    #region   vip
    public string GetVipName() {
        VipInfo vipInfo = GetCurrentVipInfo();
        // Returns only the last character of the current VIP tier's name.
        return vipInfo.name.Substring(vipInfo.name.Length - 1);
    }

    public List<VipInfo> GetVipInfos() {
        List<VipInfo> vipInfos = SelectAll<VipInfo>();
        return vipInfos;
    }

    public VipInfo GetVipInfoOffset(int offset) {
        // The offset is used as an absolute, clamped index.
        return GetVipInfo(offset);
    }

    public VipInfo GetVipInfo(int index) {
        List<VipInfo> vipInfos = SelectAll<VipInfo>();
        // Out-of-range indexes clamp to the first or last tier.
        return vipInfos[Mathf.Max(0, Mathf.Min(index, vipInfos.Count - 1))];
    }

    public VipInfo GetCurrentVipInfo() {
        int vipPoint = Singleton<GameContext>.Instance.st_vippoint;
        List<VipInfo> vipInfos = SelectAll<VipInfo>();

        // Scans from the top tier down, which relies on table rows rising in vip_point; example:
        // thresholds 0, 100, 500 and 250 points give the middle tier.
        for (int i = vipInfos.Count - 1; i >= 0; --i) {
            VipInfo vInfo = vipInfos[i];
            if (vipPoint >= vInfo.vip_point) {
                return vInfo;
            }
        }

        // Points below every threshold give the first tier.
        return vipInfos[0];
    }

    public int GetCurrentVipInfoIndex() {
        int vipPoint = Singleton<GameContext>.Instance.st_vippoint;
        List<VipInfo> vipInfos = SelectAll<VipInfo>();

        // Same scan as GetCurrentVipInfo, returning the position instead of the row.
        for (int i = vipInfos.Count - 1; i >= 0; --i) {
            VipInfo vInfo = vipInfos[i];
            if (vipPoint >= vInfo.vip_point) {
                return i;
            }
        }

        return 0;
    }

    public VipInfo GetNextVipInfo() {
        int vipPoint = Singleton<GameContext>.Instance.st_vippoint;
        List<VipInfo> vipInfos = SelectAll<VipInfo>();

        for (int i = 0; i < vipInfos.Count; ++i) {
            VipInfo vInfo = vipInfos[i];
            // The first tier whose threshold is strictly above the points; at the top tier this
            // falls back to the last tier, the current one.
            if (vipPoint < vInfo.vip_point) {
                return vInfo;
            }
        }

        return vipInfos[vipInfos.Count - 1];
    }

    public void VipReward() {
        VipInfo vipInfo = GetCurrentVipInfo();
        // The daily bonus goes through the clamped UpdateItemInfo.
        UpdateItemInfo(vipInfo.daily_extra_id, vipInfo.daily_extra_count);
    }
    #endregion

    #region   levelup
    /// <summary>
    /// Gets the levelups.
    /// </summary>
    /// <returns>The levelups.</returns>
    public List<Levelup> GetLevelups() {
        return SelectAll<Levelup>();
    }

    /// <summary>
    /// Gets the last levelup exp.
    /// </summary>
    /// <returns>The last levelup exp.</returns>
    public int GetLastLevelupExp() {
        int exp = GetItemInfo(ID_EXP).count;
        List<Levelup> levelups = GetLevelups();

        // Finds the current level, the highest threshold reached, and returns the threshold one
        // level below it; example: thresholds 0, 100, 300 and 150 exp give 0, while 350 exp gives
        // 100.
        for (int i = levelups.Count - 1; i >= 0; --i) {
            Levelup lu = levelups[i];
            if (exp >= lu.exp) {
                return levelups[Mathf.Max(i - 1, 0)].exp;
            }
        }

        return 0;
    }

    /// <summary>
    /// Gets the current levelup.
    /// </summary>
    /// <returns>The current levelup.</returns>
    public Levelup GetCurrentLevelup() {
        int exp = GetItemInfo(ID_EXP).count;
        List<Levelup> levelups = GetLevelups();

        // Levels are expected in ascending exp order; exp below all thresholds gives the first
        // level.
        for (int i = levelups.Count - 1; i >= 0; --i) {
            Levelup lu = levelups[i];
            if (exp >= lu.exp) {
                return lu;
            }
        }

        return levelups[0];
    }

    /// <summary>
    /// Gets the next levelup.
    /// </summary>
    /// <returns>The next levelup.</returns>
    public Levelup GetNextLevelup() {
        int exp = GetItemInfo(ID_EXP).count;
        List<Levelup> levelups = GetLevelups();

        for (int i = 0; i < levelups.Count; ++i) {
            Levelup lu = levelups[i];
            // The first threshold strictly above the current exp.
            if (exp < lu.exp) {
                return lu;
            }
        }

        // At max level this wraps to the first level, and progress then reports full.
        return levelups[0];
    }

    /// <summary>
    /// Gets the levelup progress.
    /// </summary>
    /// <returns>The levelup progress.</returns>
    public float GetLevelupProgress() {
        Levelup curLu = GetCurrentLevelup();
        Levelup nextLu = GetNextLevelup();
        // Covers the wrap at max level, where the next level's exp is not above the current one.
        if (nextLu.exp <= curLu.exp) {
            return 1.0f;
        }
        // Progress is the share of the gap covered; example: current 100, next 300 and 150 exp
        // give 50 / 200 = 0.25.
        return (GetItemInfo(ID_EXP).count - curLu.exp) * 1.0f / Mathf.Max(nextLu.exp - curLu.exp, 1.0f) * 1.0f;
    }
    #endregion

    public DailyRewardInfo GetDailyRewardInfo(int index) {
        // Direct index into table order, with no bounds clamp.
        return SelectAll<DailyRewardInfo>()[index];
    }

    public DailyChallengeInfo GetDailyChallenge(string id) {
        List<DailyChallengeInfo> daiChallenges = SelectAll<DailyChallengeInfo>();
        for (int i = 0; i < daiChallenges.Count; ++i) {
            DailyChallengeInfo dailyChallenge = daiChallenges[i];
            if (dailyChallenge.id.Equals(id)) {
                return dailyChallenge;
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the daily challenges.
    /// </summary>
    /// <returns>The daily challenges.</returns>
    public List<DailyChallengeInfo> GetDailyChallenges() {
        List<DailyChallengeInfo> dchallenges = new List<DailyChallengeInfo>();

        // An empty pref splits into one empty id, which triggers a fresh draw; a stored list of
        // exactly one id is regenerated the same way.
        string[] ids = Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_CHALLENGES", string.Empty).Split(',');
        if (ids.Length == 1) {
            ResetDailyChallenge();
            ids = Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_CHALLENGES", string.Empty).Split(',');
        }

        for (int i = 0; i < ids.Length; ++i) {
            // Unknown ids add null entries, keeping positions aligned with the stored list.
            dchallenges.Add(GetDailyChallenge(ids[i]));
        }

        return dchallenges;
    }

    /// <summary>
    /// Resets the daily challenge.
    /// </summary>
    public void ResetDailyChallenge() {
        List<DailyChallengeInfo> challenges = new List<DailyChallengeInfo>();
        // One challenge is drawn from each group 1 to 8, in group order.
        challenges.AddRange(RandomDailyChallenge(1, 1));
        challenges.AddRange(RandomDailyChallenge(2, 1));
        challenges.AddRange(RandomDailyChallenge(3, 1));
        challenges.AddRange(RandomDailyChallenge(4, 1));
        challenges.AddRange(RandomDailyChallenge(5, 1));
        challenges.AddRange(RandomDailyChallenge(6, 1));
        challenges.AddRange(RandomDailyChallenge(7, 1));
        challenges.AddRange(RandomDailyChallenge(8, 1));

        string str = string.Empty;
        // Ids are joined with commas in the same format GetDailyChallenges splits.
        for (int i = 0; i < challenges.Count; ++i) {
            str += challenges[i].id;
            if (i < challenges.Count - 1) {
                str += ",";
            }
        }

        Singleton<GameContext>.Instance.SetKvPref<string>("DAILY_CHALLENGES", str);
    }

    /// <summary>
    /// Randoms the daily challenge.
    /// </summary>
    /// <returns>The daily challenge.</returns>
    /// <param name="group">Group.</param>
    /// <param name="count">Count.</param>
    public List<DailyChallengeInfo> RandomDailyChallenge(int group, int count) {
        List<DailyChallengeInfo> dcs = new List<DailyChallengeInfo>();

        List<DailyChallengeInfo> allDcs = SelectAll<DailyChallengeInfo>();
        List<DailyChallengeInfo> tmpDcs = new List<DailyChallengeInfo>();

        for (int i = 0; i < allDcs.Count; ++i) {
            DailyChallengeInfo dci = allDcs[i];
            if (dci.group_id == group) {
                tmpDcs.Add(dci);
            }
        }

        int j = 0;
        // Up to 10 draws per wanted challenge, skipping repeats; the first draw is always
        // accepted, so a count of 1 returns one challenge for a non-empty group.
        while (j < 10 * count && dcs.Count < count) {
            j++;

            DailyChallengeInfo dcInfo = tmpDcs[UnityEngine.Random.Range(0, tmpDcs.Count)];
            if (dcInfo.group_id == group && !dcs.Contains(dcInfo)) {
                // Each chosen challenge is reset and written back right away.
                dcInfo.Reset();
                Update<DailyChallengeInfo>(dcInfo);
                dcs.Add(dcInfo);
            }
        }

        return dcs;
    }

    public MissionUnlock GetMissionUnlock(string id) {
        List<MissionUnlock> missionUnlocks = SelectAll<MissionUnlock>();
        for (int i = 0; i < missionUnlocks.Count; ++i) {
            MissionUnlock missionUnlock = missionUnlocks[i];
            // Matches on mission_type, the key the ID_UNLOCK_* constants name.
            if (missionUnlock.mission_type.Equals(id)) {
                return missionUnlock;
            }
        }

        return null;
    }

    /// <summary>
    /// Determines whether is mission unlocked the specified id.
    /// </summary>
    /// <returns><c>true</c> if is mission unlocked the specified id; otherwise, <c>false</c>.</returns>
    /// eg. id=pistol unlockCondition = mission_001,mission_002
    public bool IsMissionUnlock(string id) {
        MissionUnlock mUnlock = GetMissionUnlock(id);
        // A type with no unlock row counts as unlocked.
        if (mUnlock != null) {
            bool isUnlock = false;
            string[] unlockConditions = mUnlock.unlock_condition.Split(',');
            foreach (var condition in unlockConditions) {
                // The OR means finishing any one listed mission is enough to unlock.
                isUnlock |= GetMissionInfo(condition).is_done;
            }
            return isUnlock;
        }

        return true;
    }

    /// <summary>
    /// Gets the mission info.
    /// </summary>
    /// <returns>The mission info.</returns>
    /// <param name="id">Identifier.</param>
    public MissionInfo GetMissionInfo(string id) {
        List<MissionInfo> missionInfos = GetMissionInfos();
        for (int i = 0; i < missionInfos.Count; ++i) {
            MissionInfo missionInfo = missionInfos[i];
            if (missionInfo.ID.Equals(id)) {
                return missionInfo;
            }
        }

        return null;
    }

    public bool IsDailyMissionDone() {
        MissionInfo dailyInfo = GetDailyMission();
        if (dailyInfo != null && dailyInfo.is_done) {
            return true;
        }

        return false;
    }
    /// <summary>
    /// Gets the daily mission.
    /// </summary>
    /// <returns>The daily mission.</returns>
    public MissionInfo GetDailyMission() {
        string daily = Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_MISSION");
        // An empty pref triggers a new daily pick, which is then read back from the pref.
        if (string.IsNullOrEmpty(daily)) {
            ResetDailyMission();
            daily = Singleton<GameContext>.Instance.GetKvPref<string>("DAILY_MISSION");
        }
        MissionInfo dailyMission = GetMissionInfo(daily);
        if (dailyMission != null) {
            return dailyMission;
        }

        // If the stored id matches no mission, the last mission in mission_order stands in.
        List<MissionInfo> missionInfos = GetMissionInfos();
        return missionInfos[missionInfos.Count - 1];
    }

    /// <summary>
    /// Resets the daily mission.
    /// </summary>
    public void ResetDailyMission() {
        string missionId = RandomDailyMission().ID;
        Debug.Log("id:" + missionId);
        Singleton<GameContext>.Instance.SetKvPref<string>("DAILY_MISSION", missionId);
    }

    /// <summary>
    /// Randoms the daily mission.
    /// </summary>
    /// <returns>The daily mission.</returns>
    public MissionInfo RandomDailyMission() {
        // The very first daily mission is the configured one; it is returned as stored, without
        // resetting its done flag.
        if (!Singleton<GameContext>.Instance.GetKvPref<bool>("TMP_FIRST_MISSION")) {
            Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_FIRST_MISSION", true);
            MissionInfo info = GetMissionInfo(Singleton<GameContext>.Instance.daily_first_mission);
            // A recommended weapon, when one is available, is saved both to GameContext and to
            // prefs, with a flag marking it as the daily weapon.
            WeaponInfo weaponInfo = RandomRecommendWeaponInfo(info.weapon_type);
            if (weaponInfo != null) {
                Singleton<GameContext>.Instance.daily_weapon_id = weaponInfo.ID;
                Singleton<GameContext>.Instance.SetKvPref<string>("DAILY_WEAPON", weaponInfo.ID);
                Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_DAILY_WEAPON", true);
            }

            return info;
        }

        List<MissionInfo> mInfos = GetMissionInfos();
        List<MissionInfo> tmpInfos = new List<MissionInfo>();
        for (int i = 0; i < mInfos.Count; ++i) {
            MissionInfo mInfo = mInfos[i];
            // Only missions in the daily group are candidates, and the first of them is the
            // default.
            if (mInfo.mission_group == MissionInfo.GROUP_DAILY) {
                tmpInfos.Add(mInfo);
            }
        }

        MissionInfo mission = tmpInfos[0];

        int j = 0;
        while (j < 10) {
            j++;

            // Every candidate passes the group check, so the first draw is taken; its done flag is
            // cleared and written so the day starts unfinished.
            MissionInfo mInfo = tmpInfos[UnityEngine.Random.Range(0, tmpInfos.Count)];
            if (mInfo.mission_group == MissionInfo.GROUP_DAILY) {
                mInfo.is_done = false;
                Update<MissionInfo>(mInfo);
                mission = mInfo;
                break;
            }
        }

        WeaponInfo wInfo = RandomRecommendWeaponInfo(mission.weapon_type);
        if (wInfo != null) {
            Singleton<GameContext>.Instance.daily_weapon_id = wInfo.ID;
            Singleton<GameContext>.Instance.SetKvPref<string>("DAILY_WEAPON", wInfo.ID);
            Singleton<GameContext>.Instance.SetKvPref<bool>("TMP_DAILY_WEAPON", true);
        }
        return mission;
    }

    #region   lto
    public List<LtoInfo> GetLtoInfos() {
        return SelectAll<LtoInfo>();
    }

    public bool IsOffering(int type) {
        List<LtoInfo> ltos = GetOfferingLtoInfos();
        for (int i = 0; i < ltos.Count; ++i) {
            if (ltos[i].type == type) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the offering lto infos.
    /// </summary>
    /// <returns>The offering lto infos.</returns>
    public List<LtoInfo> GetOfferingLtoInfos() {
        List<LtoInfo> ltoInfos = GetLtoInfos();
        List<LtoInfo> offeringLti = new List<LtoInfo>();
        for (int i = 0; i < ltoInfos.Count; ++i) {
            LtoInfo lto = ltoInfos[i];
            // Each offer's background timer is looked up by prefix plus key and kept on the row.
            lto.bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer(TIMER_LTO_ + lto.key);
            // Type 5 offers stay on as long as is_offering is set; every other offer also needs a
            // running timer.
            if ((lto.type == 5 && lto.is_offering) || (lto.is_offering && lto.bgTimer != null)) {
                // Offers whose weapon is already owned are left out but keep their offering flag.
                if (!lto.IsWeaponOwned()) {
                    offeringLti.Add(lto);
                }
            } else {
                // Offers that fail the check have the flag cleared on the in-memory row; nothing
                // is written to the database here.
                lto.is_offering = false;
            }
        }

        return offeringLti;
    }

    public List<LtoInfo> GetOfferingLtoInfosWithoutWeapon() {
        List<LtoInfo> ltoInfos = GetLtoInfos();
        List<LtoInfo> offeringLti = new List<LtoInfo>();
        for (int i = 0; i < ltoInfos.Count; ++i) {
            LtoInfo lto = ltoInfos[i];
            lto.bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer(TIMER_LTO_ + lto.key);
            if ((lto.type == 5 && lto.is_offering) || (lto.is_offering && lto.bgTimer != null)) {
                // Same rules as GetOfferingLtoInfos, also leaving out type 4 offers.
                if (lto.type != 4 && !lto.IsWeaponOwned()) {
                    offeringLti.Add(lto);
                }
            } else {
                lto.is_offering = false;
            }
        }

        return offeringLti;
    }

    public WeaponInfo GetOfferingWeaponInfo() {
        List<LtoInfo> ltoInfos = GetOfferingLtoInfos();
        for (int i = 0; i < ltoInfos.Count; ++i) {
            LtoInfo lto = ltoInfos[i];
            // The first active type 4 offer names its weapon in trigger.
            if (lto.type == 4) {
                return GetWeaponInfo(lto.trigger);
            }
        }

        return null;
    }

    /// <summary>
    /// Gets the lto infos.
    /// </summary>
    /// <returns>The lto infos.</returns>
    /// <param name="type">Type.</param>
    public List<LtoInfo> GetLtoInfos(int type) {
        List<LtoInfo> ltoInfos = GetLtoInfos();
        List<LtoInfo> ltos = new List<LtoInfo>();
        for (int i = 0; i < ltoInfos.Count; ++i) {
            LtoInfo lto = ltoInfos[i];
            if (lto.type == type) {
                ltos.Add(lto);
            }
        }

        return ltos;
    }

    /// <summary>
    /// Gets the lto info.
    /// </summary>
    /// <returns>The lto info.</returns>
    /// <param name="trigger">Trigger.</param>
    public LtoInfo GetLtoInfo(string trigger) {
        List<LtoInfo> ltoInfos = GetLtoInfos();

		for (int i = 0; i < ltoInfos.Count; ++i) {
			LtoInfo lto = ltoInfos [i];
			if (lto.trigger.Equals (trigger)) {
				return lto;
			}
		}

        return null;
    }

    public LtoInfo GetLtoInfoByKey(string key) {
        List<LtoInfo> ltoInfos = GetLtoInfos();

        for (int i = 0; i < ltoInfos.Count; ++i) {
            LtoInfo lto = ltoInfos[i];
            if (lto.key.Equals(key)) {
                return lto;
            }
        }

        return null;
    }

    public LtoInfo RandomLtoInfo(int type) {
        List<LtoInfo> ltoInfos = GetLtoInfos(type);
        if (ltoInfos.Count > 0) {
            int count = 0;
            while (count < 10) {
                count++;
                // Up to ten random draws for an offer not currently offering; null if all draws
                // hit active ones or the type has none.
                LtoInfo lto = ltoInfos[UnityEngine.Random.Range(0, ltoInfos.Count)];
                if (!lto.is_offering) {
                    return lto;
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Buies the lto info.
    /// </summary>
    /// <returns><c>true</c>, if lto info was bought, <c>false</c> otherwise.</returns>
    /// <param name="ltoInfo">Lto info.</param>
    public bool BuyLtoInfo(LtoInfo ltoInfo) {
        ItemInfo priceInfo = GetItemInfo(ltoInfo.price);
        // A price naming an item row is paid in game currency, and UpdateLtoInfo both charges and
        // grants.
        if (priceInfo != null) {
            if (priceInfo.count >= ltoInfo.price_count) {
                //cost not USD
                UpdateLtoInfo(ltoInfo);
                return true;
            }
        } else if (ltoInfo.price.Equals(ID_USD)) {
            GameData.sPurchaseLtoKey = ltoInfo.key;

			// The price_count band picks which purchase number is sent; prices of 50 or more send
			// none but still return true.
			if (ltoInfo.price_count < 5) {
				DoodlePlatform.Purchase(12);
			} else if (ltoInfo.price_count < 10) {
				DoodlePlatform.Purchase(13);
			} else if (ltoInfo.price_count < 20) {
				DoodlePlatform.Purchase(14);
			} else if (ltoInfo.price_count < 50) {
				DoodlePlatform.Purchase(15);
			}

            // For real-money offers, true only means this branch ran; no reward is granted in this
            // method.
            return true;
        }

        return false;
    }

    public void UpdateLtoInfo(LtoInfo ltoInfo) {
        // update lto info's offering attribute
        ltoInfo.Offering(false);
        Update<LtoInfo>(ltoInfo);
		if (!ltoInfo.type.Equals(ID_USD)) {
            UpdateItemInfo(ltoInfo.price, -(int)ltoInfo.price_count);
		}

        // Rewards are granted without clamping, and weapon rewards are equipped in the slot of
        // their own type.
        List<RewardInfo> rewards = GetRewardInfos(ltoInfo.key);
        for (int i = 0; i < rewards.Count; ++i) {
            RewardInfo rInfo = rewards[i];
            UpdateItemInfo(rInfo.item_id, rInfo.item_count, false);
            if (rInfo.item_id.Contains("WeaponInfo")) {
                SetEquipedWeaponInfo(GetWeaponInfo(rInfo.item_id));
            }
        }

        // The offer's VIP points are added to the player's total.
        Singleton<GameContext>.Instance.st_vippoint += ltoInfo.vip_point;
    }

    public List<RewardInfo> GetRewardInfos() {
        return SelectAll<RewardInfo>();
    }

    public List<RewardInfo> GetRewardInfos(string key) {
        List<RewardInfo> rInfos = GetRewardInfos();
        List<RewardInfo> rewards = new List<RewardInfo>();
        for (int i = 0; i < rInfos.Count; ++i) {
            RewardInfo rInfo = rInfos[i];
            if (rInfo.key.Equals(key)) {
                rewards.Add(rInfo);
            }
        }

        return rewards;
    }

    public List<ItemInfo> GetItemInfos(LtoInfo ltoInfo) {
        List<RewardInfo> rewards = GetRewardInfos(ltoInfo.key);
        List<ItemInfo> itemInfos = new List<ItemInfo>();
        for (int i = 0; i < rewards.Count; ++i) {
            RewardInfo rInfo = rewards[i];

            // Builds display-only item objects that are never saved, taking the icon from the real
            // item row and the count from the reward.
            ItemInfo item = new ItemInfo();
            item.ID = rInfo.item_id;
            item.icon = GetItemInfo(rInfo.item_id).icon;
            item.count = rInfo.item_count;

            itemInfos.Add(item);
        }

        // VIP points appear as an extra pseudo-item with the VIP id.
        if (ltoInfo.vip_point > 0) {
            ItemInfo vipItemInfo = new ItemInfo();
            vipItemInfo.ID = ID_VIP;
            vipItemInfo.icon = "UI/2_all_01.ic_vip";
            vipItemInfo.count = ltoInfo.vip_point;
            itemInfos.Add(vipItemInfo);
        }

        return itemInfos;
    }
    #endregion
    #region   achievement
    /// <summary>
    /// Determines whether is there available achievement.
    /// </summary>
    /// <returns><c>true</c> if there available achievement; otherwise, <c>false</c>.</returns>
    public bool IsAvailableAchievement() {
        List<AchievementInfo> aiInfos = SelectAll<AchievementInfo>();
        for (int i = 0; i < aiInfos.Count; ++i) {
            AchievementInfo aiInfo = aiInfos[i];
            // True when any achievement is done but not yet rewarded.
            if (aiInfo.IsDone() && (!aiInfo.is_rewarded)) {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Gets the achievement infos.
    /// </summary>
    /// <returns>The achievement infos.</returns>
    public List<AchievementInfo> GetAchievementInfos() {
        // Builds one entry per group: the first unfinished or unclaimed row, or else the group's
        // last row; rows of a group must be contiguous.
        List<AchievementInfo> aiInfos = SelectAll<AchievementInfo>();

        List<AchievementInfo> aInfos = new List<AchievementInfo>();
        string flags = string.Empty;
        for (int i = 0; i < aiInfos.Count; ++i) {
            AchievementInfo aiInfo = aiInfos[i];
            // add the current info if achievement dose haven't been completed.
            if ((!aiInfo.IsDone()) || (aiInfo.IsDone() && (!aiInfo.is_rewarded))) {
                // The flags string holds each group id wrapped in commas and is checked with
                // Contains, so a group counts as seen only once its own id is recorded.
                if (!flags.Contains("," + aiInfo.group_id + ",")) {
                    flags += "," + aiInfo.group_id + ",";
                    aInfos.Add(aiInfo);
                    continue;
                }
            }

            // if current achievement have done, add latest achievement info in the same group.
            if ((i == aiInfos.Count - 1) || (i < aiInfos.Count - 1 && aiInfo.group_id != aiInfos[i + 1].group_id)) {
                // This needs an entry already in the list, so a fully rewarded first group gets no
                // entry.
                if ((aInfos.Count > 0) && aInfos[aInfos.Count - 1].group_id != aiInfo.group_id && !flags.Contains("," + aiInfo.group_id + ",")) {
                    flags += "," + aiInfo.group_id + ",";
                    aInfos.Add(aiInfo);
                }
            }
        }

        return aInfos;
    }
    #endregion

    #region   daily challenge
    /// <summary>
    /// Determines whether is available daily challenge.
    /// </summary>
    /// <returns><c>true</c> if is available daily challenge; otherwise, <c>false</c>.</returns>
    public bool IsAvailableDailyChallenge() {
        // Reading the list may draw and store a new challenge set.
        List<DailyChallengeInfo> dInfos = GetDailyChallenges();
        for (int i = 0; i < dInfos.Count; ++i) {
            DailyChallengeInfo dInfo = dInfos[i];
            if (dInfo.IsDone() && (!dInfo.is_rewarded)) {
                return true;
            }
        }

        return false;
    }
    #endregion

    #region   guide
    public GuideInfo GetGuideInfoByCondition(string missionId) {
        List<GuideInfo> gInfos = SelectAll<GuideInfo>();
        for (int i = 0; i < gInfos.Count; ++i) {
            GuideInfo gInfo = gInfos[i];
            // First guide whose condition equals the mission id exactly.
            if (gInfo.condition.Equals(missionId)) {
                return gInfo;
            }
        }

        return null;
    }

    public List<GuideInfo> GetGuideInfosReuseType(int reuseType) {
        List<GuideInfo> gInfos = SelectAll<GuideInfo>();

        List<GuideInfo> results = new List<GuideInfo>();
        for (int i = 0; i < gInfos.Count; ++i) {
            GuideInfo gInfo = gInfos[i];
            // Exact match on reuse type, keeping table order.
            if (gInfo.reuse_type.Equals(reuseType)) {
                results.Add(gInfo);
            }
        }

        return results;
    }

    public List<GuideInfo> GetGuideInfosByPage(string stateName) {
        List<GuideInfo> gInfos = SelectAll<GuideInfo>();
        List<GuideInfo> results = new List<GuideInfo>();

        for (int i = 0; i < gInfos.Count; ++i) {
            GuideInfo gInfo = gInfos[i];
            if (gInfo.ui_page.Equals(stateName)) {
                results.Add(gInfo);
            }
        }

        return results;
    }

    public GuideInfo GetAvailableGuideInfo(string stateName) {
        List<GuideInfo> gInfos = GetGuideInfosByPage(stateName);
        for (int i = 0; i < gInfos.Count; ++i) {
            GuideInfo gInfo = gInfos[i];
            // Returns the first guide on the page, in table order, that passes both checks.
            if (IsPackTypeFit(gInfo) && IsReuseTypeFit(gInfo)) {
                return gInfo;
            }
        }

        return null;
    }

    public bool IsPackTypeFit(GuideInfo guideInfo) {

        try {
            // Type 0 needs every listed mission done and the guide not yet shown; types 1 and 4
            // need the first mission done and, when a second is listed, that second one not yet
            // done; types 2 and 3 read a context expression. Ids past the second are ignored.
            switch (guideInfo.pack_type) {
                case 0:
                    return isMissionDone(guideInfo.condition) && (!guideInfo.isDone);
                case 1:
                case 4:
                    string[] mIds = guideInfo.condition.Split(',');
                    if (mIds.Length == 1) {
                        return GetMissionInfo(mIds[0]).is_done;
                    }
                    return GetMissionInfo(mIds[0]).is_done && !GetMissionInfo(mIds[1]).is_done;
                case 2:
                    return GameContextBoolExpression.Get(guideInfo.condition).Value();
                case 3:
                    return GameContextBoolExpression.Get(guideInfo.condition).Value();
            }

        } catch (System.Exception) {
        }

        return false;
    }

    public bool isMissionDone(string condition) {
        string[] mIds = condition.Split(',');

        bool isDone = true;
        for (int i = 0; i < mIds.Length; ++i) {
            string mId = mIds[i];
            // Requires every listed mission to be done; an unknown id throws here rather than
            // returning false.
            isDone &= GetMissionInfo(mId).is_done;
        }

        return isDone;
    }

    public bool IsReuseTypeFit(GuideInfo guideInfo) {

        try {
            // Type 0 is one-shot after its missions; type 1 shows until triggered; type 2 depends
            // only on its expression.
            switch (guideInfo.reuse_type) {
                case 0:
                    return isMissionDone(guideInfo.condition) && (!guideInfo.isDone);
                case 1:
                    return !guideInfo.isDone;
                case 2:
                    return GameContextBoolExpression.Get(guideInfo.condition).Value();
                case 3:
                    // Reuse type 3 shows once a day: not while the daily flag of its condition is set.
                    return GameContextBoolExpression.Get(guideInfo.condition).Value() && !Singleton<GameContext>.Instance.GetKvPref<bool>("daily_" + guideInfo.condition);
            }
        } catch (System.Exception) {
        }

        return false;
    }

    /// <summary>
    /// Sets the daily flag for the condition whatever the reuse type, so type 3 guides with the
    /// same condition are suppressed too.
    /// </summary>
    public void TriggerGuideInfo(GuideInfo guideInfo) {
        guideInfo.isDone = true;
        Singleton<GameContext>.Instance.SetKvPref<bool>("daily_" + guideInfo.condition, true);
        Update<GuideInfo>(guideInfo);
    }
    /// <summary>
    /// Resets the daily guide infos.
    /// </summary>
    public void ResetDailyGuideInfos() {
        List<GuideInfo> gInfos = SelectAll<GuideInfo>();
        for (int i = 0; i < gInfos.Count; ++i) {
            GuideInfo gInfo = gInfos[i];
            // Type 2 guides have their done flag reset and saved, and type 3 guides have their
            // daily flag cleared; types 0 and 1 are left as they are.
            switch (gInfo.reuse_type) {
                case 2:
                    gInfo.isDone = false;
                    Update<GuideInfo>(gInfo);
                    break;

                case 3:
                    Singleton<GameContext>.Instance.SetKvPref<bool>("daily_" + gInfo.condition, false);
                    break;
            }
        }
    }
    #endregion

    #region   festival
    public List<FestivalInfo> GetFestivalInfos() {
        return SelectAll<FestivalInfo>();
    }

    /// <summary>
    /// Gets the event infos.
    /// </summary>
    /// <returns>The event infos.</returns>
    /// <param name="festivalInfo">Festival info.</param>
    public List<EventInfo> GetEventInfos(FestivalInfo festivalInfo) {
        List<EventInfo> eventInfos = new List<EventInfo>();

        // Unknown event ids are skipped.
        foreach (var eventId in festivalInfo.event_ids.Split(',')) {
            EventInfo eInfo = GetEventInfo(eventId);
            if (eInfo != null) {
                eventInfos.Add(eInfo);
            }
        }

        return eventInfos;
    }

    /// <summary>
    /// Gets the event groups.
    /// </summary>
    /// <returns>The event groups.</returns>
    /// <param name="festivalInfo">Festival info.</param>
    public List<string> GetEventGroups(FestivalInfo festivalInfo) {
        List<string> eventGroups = new List<string>();

        foreach (var eventId in festivalInfo.event_ids.Split(',')) {
            EventInfo eInfo = GetEventInfo(eventId);
            // Keeps distinct groups in order of first appearance.
            if(eInfo != null && (!eventGroups.Contains(eInfo.event_group))) {
                eventGroups.Add(eInfo.event_group);
            }
        }

        return eventGroups;
    }

    public List<LtoInfo> GetLtoInfos(FestivalInfo festivalInfo) {
        List<LtoInfo> results = new List<LtoInfo>();
        if (festivalInfo != null) {
            // package_ids hold offer keys; a null festival gives an empty list.
            foreach (var eventId in festivalInfo.package_ids.Split(',')) {
                LtoInfo lInfo = GetLtoInfoByKey(eventId);
                if (lInfo != null) {
                    results.Add(lInfo);
                }
            }
        }

        return results;
    }

    public EventInfo GetEventInfo(string id) {
        List<EventInfo> eventInfos = SelectAll<EventInfo>();
        for (int i = 0; i < eventInfos.Count; ++i) {
            EventInfo eventInfo = eventInfos[i];
            if (eventInfo.ID.Equals(id)) {
                return eventInfo;
            }
        }

        return null;
    }

    public List<WeaponInfo> GetWeaponInfos(FestivalInfo festivalInfo) {
        List<WeaponInfo> results = new List<WeaponInfo>();

        List<EventInfo> eventInfos = GetEventInfos(festivalInfo);
        for (int i = 0; i < eventInfos.Count; ++i) {
            EventInfo eInfo = eventInfos[i];
            // Weapons come first from event rewards, then from package rewards, and the Contains
            // checks keep each weapon once.
            if (eInfo.reward_id.Contains("WeaponInfo")) {
                WeaponInfo wInfo = GetWeaponInfo(eInfo.reward_id);
                if (!results.Contains(wInfo)) {
                    results.Add(wInfo);
                }
            }
        }

        List<LtoInfo> lInfos = GetLtoInfos(festivalInfo);
        for (int i = 0; i < lInfos.Count; ++i) {
            LtoInfo lInfo = lInfos[i];
            List<WeaponInfo> wInfos = GetWeaponInfosByLtoKey(lInfo.key);
            for (int j = 0; j < wInfos.Count; ++j) {
                WeaponInfo wInfo = wInfos[j];
                if (!results.Contains(wInfo)) {
                    results.Add(wInfo);
                }
            }
            
        }

        return results;
    }

    public List<WeaponInfo> GetWeaponInfosByLtoKey(string rewardKey) {
        List<WeaponInfo> results = new List<WeaponInfo>();
        List<RewardInfo> rewardInfos = GetRewardInfos(rewardKey);

        for (int i = 0; i < rewardInfos.Count; ++i) {
            RewardInfo rewardInfo = rewardInfos[i];
            // Only rewards whose item id contains "WeaponInfo" are treated as weapons.
            if (rewardInfo.item_id.Contains("WeaponInfo")) {
                results.Add(GetWeaponInfo(rewardInfo.item_id));
            }
        }

        return results;
    }
    #endregion

    #region   paint
    /// <summary>
    /// Gets the paintInfos.
    /// </summary>
    /// <returns>The paintInfos.</returns>
    /// <param name="weaponId">Weapon identifier.</param>
    public List<PaintInfo> GetPaintInfos(string weaponId) {
        List<PaintInfo> results = new List<PaintInfo>();
        List<PaintInfo> paintInfos = SelectAll<PaintInfo>();
        for (int i = 0; i < paintInfos.Count; ++i) {
            PaintInfo pInfo = paintInfos[i];
            if (pInfo.weapon_id.Equals(weaponId)) {
                results.Add(pInfo);
            }
        }

        return results;
    }

    public PaintInfo GetPaintInfo(string paintId) {
        List<PaintInfo> paintInfos = SelectAll<PaintInfo>();
        for (int i = 0; i < paintInfos.Count; ++i) {
            PaintInfo pInfo = paintInfos[i];
            if (pInfo.ID.Equals(paintId)) {
                return pInfo;
            }
        }

        return null;
    }

    public PaintInfo GetPaintInfoByWeapon(string weaponId) {
        List<PaintInfo> paintInfos = GetPaintInfos(weaponId);
        for (int i = 0; i < paintInfos.Count; ++i) {
            PaintInfo pInfo = paintInfos[i];
            // The first paint marked installed, or null when none is.
            if (pInfo.install) {
                return pInfo;
            }
        }

        return null;
    }

    public void InstallPaintInfo(string weaponId, string paintId) {
        List<PaintInfo> paintInfos = GetPaintInfos(weaponId);
        for (int i = 0; i < paintInfos.Count; ++i) {
            PaintInfo pInfo = paintInfos[i];
            // Every paint of the weapon is rewritten so only a matching id stays installed; an id
            // matching none leaves them all uninstalled.
            pInfo.install = pInfo.ID.Equals(paintId);
            Update<PaintInfo>(pInfo);
        }
    }
    #endregion

	public void AddEnergy()
	{
		ItemInfo itemInfo = GetItemInfo(ID_ENERGY);
		Debug.Log("dev--补充能量：" + itemInfo.count);
		// Adds whatever brings energy to 12, going through the clamp; example: 5 adds 7, and a
		// count above 12 gives a negative change that brings it down to 12.
		GameData.Instance.UpdateItemInfo(GameData.ID_ENERGY, 12 - itemInfo.count);
	}
    #endregion
}
