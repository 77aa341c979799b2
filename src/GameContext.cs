/*
 * Holds the game's shared key-value state in two stores and lets other code read, write and watch
 * it by string key. SetKv and GetKv keep values in memory, one dictionary per value type, and the
 * constructor refills them with fixed values each time. SetKvPref and GetKvPref go through
 * PlayerPrefs, and the constructor seeds those keys only when they are absent, so saved settings
 * and statistics carry over between launches. Typed properties wrap the keys, and every write
 * notifies three kinds of listeners. GetValue, SetValue and GetMethodInfo work out a store and
 * type for a bare key by probing, and a separate table maps keys to answer functions for Ask.
 */
using UnityEngine;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using System;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using System.Reflection;

//快捷 键值对区域到游戏
public class GameContext : Singleton<GameContext>
{
	
	/// <summary>
	/// This should be true after you've finished testing
	/// </summary>
	public static bool SHOW_ADS = true;
	
	#region defines
	#region DEFINE_CONST
		/// <summary>
		/// Keys for settings and player entries, all kept in PlayerPrefs. Each string value equals
		/// the name of the property that wraps it, which lets GetMethodInfo resolve such a key
		/// straight to that property's getter.
		/// </summary>
		public const string SETTING_MUSIC = "setting_music";
		public const string SETTING_SOUND = "setting_sound";
		public const string SETTING_NOTIFY = "setting_notify";
		public const string SETTING_BLOOD = "setting_blood";
		public const string SETTING_SENSITIVITY = "setting_sensitivity";
		
		public const string PLAYER_NAME = "player_name";
		public const string PLAYER_PUB_ID = "player_pub_id";
		public const string PLAYER_PRI_ID = "player_pri_id";
		
		/// <summary>
		/// Per-round values kept only in memory. The constructor and ResetKv set them to 0, and
		/// OgReset clears most of them again, setting og_time_used to -1.
		/// </summary>
		public const string OG_TIME_USED = "og_time_used";//战役 时间历史用时
		public const string OG_TIME_LEFT = "og_time_left";//战役 时间剩余时间
		public const string OG_HEADSHOT_COUNT = "og_headshot_count";
		public const string OG_KILL_COUNT = "og_kill_count";//击杀总数
		public const string OG_KILL_TARGET_COUNT = "og_kill_target_count";
		
		/// <summary>
		/// In-memory entries that hold text such as "0.0". Because they are written as strings,
		/// they live in the string dictionary, and a GetKv&lt;int&gt; on the same key reads a
		/// separate slot.
		/// </summary>
		public const string GUN_PULLED_ID = "gun_pulled_id";
		public const string ON_BOARD_ID = "on_board_id";
		public const string LEG_SHOT_ID = "leg_shot_id";
		public const string LEG_SHOT_TIME = "leg_shot_time";
		public const string KILLED_ID = "killed_id";
		
		/// <summary>
		/// Ten per-group kill counters, each an in-memory int set to 0 by the constructor, ResetKv
		/// and OgReset.
		/// </summary>
		public const string GROUP_1_KILLED = "group_1_killed";
		public const string GROUP_2_KILLED = "group_2_killed";
		public const string GROUP_3_KILLED = "group_3_killed";
		public const string GROUP_4_KILLED = "group_4_killed";
		public const string GROUP_5_KILLED = "group_5_killed";
		public const string GROUP_6_KILLED = "group_6_killed";
		public const string GROUP_7_KILLED = "group_7_killed";
		public const string GROUP_8_KILLED = "group_8_killed";
		public const string GROUP_9_KILLED = "group_9_killed";
		public const string GROUP_10_KILLED = "group_10_killed";
		
		/// <summary>
		/// In-memory caps seeded to 100, with CART_MAX at 50. Any change to them is lost on the
		/// next construction or ResetKv.
		/// </summary>
		public const string DAMAGE_MAX = "damage_max";
		public const string RELOAD_MAX = "reload_max";
		public const string ZOOM_MAX = "zoom_max";
		public const string STABILITY_MAX = "stability_max";
		public const string CART_MAX = "cart_max";
		

		/// <summary>
		/// Persistent statistics, seeded only when PlayerPrefs lacks the key, so counts build up
		/// across sessions. Most start at 0, ST_SNIPER_OWNED starts at 1 and ST_WEAPON_OWNED at 3.
		/// </summary>
		public const string ST_MISSION_COMPLETE = "st_mission_complete";//完成任务数
		public const string ST_ENEMY_KILLED_TOTAL = "st_enemy_killed_total";
		public const string ST_POWERUP_USED = "st_powerup_used";//升级部位总数
		public const string ST_WEAPON_UPGRADE = "st_weapon_upgrade";//升级武器总数
		public const string ST_TIME_PLAYED = "st_time_played";//游戏时间
		public const string ST_HEADSHOT_TOTAL = "st_headshot_total";//headshot总数
		public const string ST_VIPPOINT = "st_vippoint";//vip点数
		public const string ST_GAME_DAY = "st_game_day";//累计上线天数
		public const string ST_COMPLETE_TUTORIAL = "st_complete_tutorial";//教程点完成设置 
		public const string ST_CURRENT_LEVEL = "st_current_level";//游戏中 当前玩家等级 

		public const string ST_SNIPER_OWNED = "st_sniper_owned";//当前有的sniper
		public const string ST_POWERUP_PURCHASE = "st_powerup_purchase";//升级总数
        public const string ST_COMPLETE_REGION1 = "st_complete_region1";//region1区域过关数(非战役)
		
		/// <summary>
		/// Persistent text templates with placeholders {0} to {4}. Once stored on first launch, the
		/// saved copy is what the getters return from then on.
		/// </summary>
		public const string MISSIONREPORT_L = "missionreport_l";
		public const string MISSIONREPORT_R = "missionreport_r";
		
		/// <summary>
		/// In-memory display texts. The constructor and ResetKv overwrite them with fixed strings,
		/// so edits made through the setters last only until then.
		/// </summary>
		public const string TXT_RATE_CONTENT = "txt_rate_content";
		public const string TXT_RECOMMEND_WEAPON_TITLE = "txt_recommend_weapon_title";
		public const string TXT_RECOMMEND_WEAPON_CONTENT = "txt_recommend_weapon_content";
		
		/// <summary>
		/// More persistent per-kind statistics, seeded only when absent.
		/// </summary>
		public const string ST_EXPLODE_KILLED = "st_explode_killed";
		public const string ST_SNIPER_KILLED = "st_sniper_killed";
		public const string ST_ASSAULT_KILLED = "st_assault_killed";
		public const string ST_PISTOL_KILLED = "st_pistol_killed";
		public const string ST_QUICK_KILLED = "st_quick_killed";
		
		public const string ST_TOTAL_TIME = "st_total_time";
		public const string ST_BUCKS_EARNED = "st_bucks_earned";
		public const string ST_WEAPON_OWNED = "st_weapon_owned";
		public const string ST_POWERUPS_USED = "st_powerups_used";
		public const string ST_GOLD_SPENT = "st_gold_spent";
		public const string ST_HIGHEST_RATING = "st_highest_rating";
		
		public const string TXT_ITEMTUTORIAL_01 = "txt_itemtutorial_01";
		public const string TXT_ITEMTUTORIAL_02 = "txt_itemtutorial_02";
		public const string TXT_ITEMTUTORIAL_03 = "txt_itemtutorial_03";
		
		public const string TXT_LEVELUP_TITLE = "txt_levelup_title";
		public const string TXT_LEVELUP_CONTENT = "txt_levelup_content";
		
		/// <summary>
		/// Notification titles and bodies, all in-memory and rewritten by the constructor and
		/// ResetKv.
		/// </summary>
		public const string TXT_NOTIFICATION_DAILY_TITLE_1 = "txt_notification_daily_title_1";
		public const string TXT_NOTIFICATION_DAILY_CONTENT_1 = "txt_notification_daily_content_1";
		public const string TXT_NOTIFICATION_DAILY_TITLE_2 = "txt_notification_daily_title_2";
		public const string TXT_NOTIFICATION_DAILY_CONTENT_2 = "txt_notification_daily_content_2";
		public const string TXT_NOTIFICATION_DAILY_TITLE_3 = "txt_notification_daily_title_3";
		public const string TXT_NOTIFICATION_DAILY_CONTENT_3 = "txt_notification_daily_content_3";
		
		public const string TXT_NOTIFICATION_ENERGY_TITLE = "txt_notification_energy_title";
		public const string TXT_NOTIFICATION_ENERGY_CONTENT = "txt_notification_energy_content";
		
		
		public const string TXT_NOTIFICATION_RECALL_TITLE_1 = "txt_notification_recall_title_1";
		public const string TXT_NOTIFICATION_RECALL_CONTENT_1 = "txt_notification_recall_content_1";
		public const string TXT_NOTIFICATION_RECALL_TITLE_2 = "txt_notification_recall_title_2";
		public const string TXT_NOTIFICATION_RECALL_CONTENT_2 = "txt_notification_recall_content_2";
		
		public const string TXT_NOTIFICATION_UPGRADE_TITLE_1 = "txt_notification_upgrade_title_1";
		public const string TXT_NOTIFICATION_UPGRADE_CONTENT_1 = "txt_notification_upgrade_content_1";
		
		/// <summary>
		/// ST_FIRST_DAILYREWARD and DAILY_MISSION_PLAYED are persistent. ENERGY_COUNT is in-memory
		/// and starts at 999 on each construction and each ResetKv.
		/// </summary>
		public const string ST_FIRST_DAILYREWARD = "st_first_dailyreward";
		public const string DAILY_MISSION_PLAYED = "daily_mission_played";
		public const string ENERGY_COUNT = "energy_count";

		/// <summary>
		/// Persistent id string, seeded empty when absent.
		/// </summary>
		public const string DAILY_WEAPON_ID = "daily_weapon_id";
		
		/// <summary>
		/// In-memory unlock hint texts. The mission counts inside them are plain text, and nothing
		/// in this class reads them as numbers.
		/// </summary>
		public const string TXT_MISSIONUNLOCK_BOP = "txt_missionunlock_bop";
		public const string TXT_MISSIONUNLOCK_ASSAULT = "txt_missionunlock_assault";
		public const string TXT_MISSIONUNLOCK_PISTOL = "txt_missionunlock_pistol";
		public const string TXT_MISSIONUNLOCK_DAILY = "txt_missionunlock_daily";
		
		public const string DAILY_MISSION_COMPLETE = "daily_mission_complete";
		
		public const string ST_EASTER_EVENT1_COMPLETE = "st_easter_event1_complete";
		public const string ST_EASTER_EVENT2_COMPLETE = "st_easter_event2_complete";
		/// <summary>
		/// Static and not const, so it can be pointed at another event key at run time. It starts
		/// as the first Easter-event key.
		/// </summary>
		public static string sEventKey = ST_EASTER_EVENT1_COMPLETE;
		
		/// <summary>
		/// In-memory daily-selection entries: a comma-separated list of weapon ids, one weapon id
		/// and one mission id. This class stores the list as a single string and never splits it.
		/// </summary>
		public const string DAILY_INGORE_WEAPON = "daily_ingore_weapon";
		public const string DAILY_FIRST_WEAPON = "daily_first_weapon";
		public const string DAILY_FIRST_MISSION = "daily_first_mission";
	    //soccer event

        public const string ST_SOCCER_EVENT1_COMPLETE = "st_soccer_event1_complete";
        /// <summary>
        /// The soccer-event completion values are persistent ints seeded to 0. OG_GOAL_COUNT is an
        /// in-memory round counter, cleared by the constructor, ResetKv and OgReset.
        /// </summary>
        public const string ST_SOCCER_EVENT2_COMPLETE = "st_soccer_event2_complete";
        public const string ST_SOCCER_EVENT3_COMPLETE = "st_soccer_event3_complete";
        public const string ST_SOCCER_EVENT4_COMPLETE = "st_soccer_event4_complete";
        public const string OG_GOAL_COUNT = "og_goal_count";

    #endregion
		
		/// <summary>
		/// Upper-case keys whose values match no property name, so GetMethodInfo cannot resolve
		/// them through a property. Within this class only TMP_TAG, cleared by OgReset, and RATE,
		/// read by Prepare, are used.
		/// </summary>
		public const string TMP_TAG = "TMP_TAG";
		public const string PLAYER_EQUIPED_SNIPER = "PLAYER_EQUIPED_SNIPER";
		public const string PLAYER_EQUIPED_ASSUALT = "PLAYER_EQUIPED_ASSUALT";
		public const string PLAYER_EQUIPED_PISTOL = "PLAYER_EQUIPED_PISTOL";
		
		public const string VIP_REWARDED = "VIP_REWARDED";
		public const string RATE = "RATE";
		public const string DAILY_MISSION = "DAILY_MISSION";
		public const string DAILY_CHALLENGES = "DAILY_CHALLENGES";
		public const string DAILY_WEAPON = "DAILY_WEAPON";
		public const string TMP_MISSION = "TMP_MISSION";
		public const string TMP_DAILY_WEAPON = "TMP_DAILY_WEAPON";
		public const string TMP_OPEN = "TMP_OPEN";
		public const string TMP_MOREGAMES = "TMP_MOREGAMES";
		public const string TMP_SALE = "TMP_SALE";
		
		public const string TMP_FIRST_MISSION = "TMP_FIRST_MISSION";
		public const string TMP_FIRST_WEAPON = "TMP_FIRST_WEAPON";
		
	#region DEFINE_PARAM
	
		/// <summary>
		/// TRUE: Disable tutorial
		/// FALSE: Enable tutorial
		/// </summary>
		///这里定义开启和关闭 结果教程 
		public const bool REAL_TUTORIAL = true;

		/// <summary>
		/// TRUE: Check bal with payment
		/// FALSE: Skip check
		/// </summary>
		public const bool REAL_PAY = true;

		/// <summary>
		/// TRUE: Check bal with LTO
		/// FALSE: Skip check
		/// </summary>
		public const bool REAL_LTO = true;

		/// <summary>
		/// TRUE: Check bal with MISSION
		/// FALSE: Skip check
		/// </summary>
		public const bool REAL_MISSION = true;
	#endregion
	#endregion

	#region init

	/// <summary>
	/// Field initialisers run before this body, so the dictionaries and listener tables already
	/// exist when these calls use them. Pref keys are written only when PlayerPrefs lacks them: on
	/// a first launch SETTING_SENSITIVITY becomes 50, and on later launches a stored value such as
	/// 80 is kept. In-memory keys are always overwritten. The C# type of each literal chooses the
	/// dictionary, so 0 goes to the int one and "0.0" to the string one.
	/// </summary>
	public GameContext()
	{
		// Booleans reach PlayerPrefs through SetKvPref as int 1 or 0, so these four settings start
		// enabled.
		if (!ContainsKvPref(SETTING_MUSIC)) SetKvPref(SETTING_MUSIC, true);
		if (!ContainsKvPref(SETTING_SOUND)) SetKvPref(SETTING_SOUND, true);
		if (!ContainsKvPref(SETTING_NOTIFY)) SetKvPref(SETTING_NOTIFY, true);
		if (!ContainsKvPref(SETTING_BLOOD)) SetKvPref(SETTING_BLOOD, true);
		if (!ContainsKvPref(SETTING_SENSITIVITY)) SetKvPref(SETTING_SENSITIVITY, 50);
		// An empty string still counts as a present key for PlayerPrefs.HasKey, so the two id
		// lines do nothing after the first launch.
		if (!ContainsKvPref(PLAYER_NAME)) SetKvPref(PLAYER_NAME, "Player001");
		if (!ContainsKvPref(PLAYER_PUB_ID)) SetKvPref(PLAYER_PUB_ID, string.Empty);
		if (!ContainsKvPref(PLAYER_PRI_ID)) SetKvPref(PLAYER_PRI_ID, string.Empty);

		// Unconditional in-memory writes. Each also runs any listeners already registered for its
		// key, with default(T) as the old value the first time.
		SetKv(OG_TIME_USED, 0);
		SetKv(OG_TIME_LEFT, 0);
		SetKv(OG_HEADSHOT_COUNT, 0);
		SetKv(OG_KILL_COUNT, 0);
		SetKv(OG_KILL_TARGET_COUNT, 0);
		// The string literals select T = string, keeping these ids apart from the int counters
		// above.
		SetKv(GUN_PULLED_ID, "0.0");
		SetKv(ON_BOARD_ID, "0.0");
		SetKv(LEG_SHOT_ID, "0.0");
		SetKv(LEG_SHOT_TIME, "0.0");
		SetKv(KILLED_ID, "0.0");
		SetKv(GROUP_1_KILLED, 0);
		SetKv(GROUP_2_KILLED, 0);
		SetKv(GROUP_3_KILLED, 0);
		SetKv(GROUP_4_KILLED, 0);
		SetKv(GROUP_5_KILLED, 0);
		SetKv(GROUP_6_KILLED, 0);
		SetKv(GROUP_7_KILLED, 0);
		SetKv(GROUP_8_KILLED, 0);
		SetKv(GROUP_9_KILLED, 0);
		SetKv(GROUP_10_KILLED, 0);
		SetKv(DAMAGE_MAX, 100);
		SetKv(RELOAD_MAX, 100);
		SetKv(ZOOM_MAX, 100);
		SetKv(STABILITY_MAX, 100);
		SetKv(CART_MAX, 50);

		if (!ContainsKvPref(ST_MISSION_COMPLETE)) SetKvPref(ST_MISSION_COMPLETE, 0);
		if (!ContainsKvPref(ST_ENEMY_KILLED_TOTAL)) SetKvPref(ST_ENEMY_KILLED_TOTAL, 0);
		if (!ContainsKvPref(ST_POWERUP_USED)) SetKvPref(ST_POWERUP_USED, 0);
		if (!ContainsKvPref(ST_WEAPON_UPGRADE)) SetKvPref(ST_WEAPON_UPGRADE, 0);
		if (!ContainsKvPref(ST_TIME_PLAYED)) SetKvPref(ST_TIME_PLAYED, 0);
		if (!ContainsKvPref(ST_HEADSHOT_TOTAL)) SetKvPref(ST_HEADSHOT_TOTAL, 0);
		if (!ContainsKvPref(ST_VIPPOINT)) SetKvPref(ST_VIPPOINT, 0);
		if (!ContainsKvPref(ST_GAME_DAY)) SetKvPref(ST_GAME_DAY, 0);
		if (!ContainsKvPref(ST_COMPLETE_TUTORIAL)) SetKvPref(ST_COMPLETE_TUTORIAL, 0);
		if (!ContainsKvPref(ST_CURRENT_LEVEL)) SetKvPref(ST_CURRENT_LEVEL, 0);
		// Starting counts for a new save: one sniper here, and three weapons owned further down.
		if (!ContainsKvPref(ST_SNIPER_OWNED)) SetKvPref(ST_SNIPER_OWNED, 1);
		if (!ContainsKvPref(ST_POWERUP_PURCHASE)) SetKvPref(ST_POWERUP_PURCHASE, 0);
		// Because this seeds the key on first launch, the getter's own default text is returned
		// only if the key later disappears from PlayerPrefs.
		if (!ContainsKvPref(MISSIONREPORT_L)) SetKvPref(MISSIONREPORT_L, "总死亡:{0}\n被杀的:{1}\n爆炸致死:{2}\n狙击手击毙:{3}\n袭击致死:{4}\n");
		if (!ContainsKvPref(MISSIONREPORT_R)) SetKvPref(MISSIONREPORT_R, "总时间:{0}\n任务完成:{1}\n赢得:{2}\n武器拥有:{3}\n使用:{4}\n");

		// Rewritten on every construction, so values changed through the setters hold only for the
		// current session.
		SetKv(TXT_RATE_CONTENT, "Love the game?\nGive it [bf300e]5 STARS[-] on Google Play.");
		SetKv(TXT_RECOMMEND_WEAPON_TITLE, "WEAPON SALE");
		SetKv(TXT_RECOMMEND_WEAPON_CONTENT, "[bf300e]{0}[-] is on an [bf300e]EXCLUSIVE OFFER[-] for you now.");

		if (!ContainsKvPref(ST_EXPLODE_KILLED)) SetKvPref(ST_EXPLODE_KILLED, 0);
		if (!ContainsKvPref(ST_SNIPER_KILLED)) SetKvPref(ST_SNIPER_KILLED, 0);
		if (!ContainsKvPref(ST_ASSAULT_KILLED)) SetKvPref(ST_ASSAULT_KILLED, 0);
		if (!ContainsKvPref(ST_PISTOL_KILLED)) SetKvPref(ST_PISTOL_KILLED, 0);
		if (!ContainsKvPref(ST_QUICK_KILLED)) SetKvPref(ST_QUICK_KILLED, 0);
		if (!ContainsKvPref(ST_TOTAL_TIME)) SetKvPref(ST_TOTAL_TIME, 0);
		if (!ContainsKvPref(ST_BUCKS_EARNED)) SetKvPref(ST_BUCKS_EARNED, 0);
		if (!ContainsKvPref(ST_WEAPON_OWNED)) SetKvPref(ST_WEAPON_OWNED, 3);
		if (!ContainsKvPref(ST_POWERUPS_USED)) SetKvPref(ST_POWERUPS_USED, 0);
		if (!ContainsKvPref(ST_GOLD_SPENT)) SetKvPref(ST_GOLD_SPENT, 0);
		if (!ContainsKvPref(ST_HIGHEST_RATING)) SetKvPref(ST_HIGHEST_RATING, 0);

		SetKv(TXT_ITEMTUTORIAL_01, "Try Thermal to find the target behind any obstacles.");
		SetKv(TXT_ITEMTUTORIAL_02, "Explosive Bullet will explode when hit the target.");
		SetKv(TXT_ITEMTUTORIAL_03, "Use Infinite Mag to burst without reloading.");
		SetKv(TXT_LEVELUP_TITLE, "LEVEL UP");
		SetKv(TXT_LEVELUP_CONTENT, "You have advanced  to LEVEL {0}. ");
		SetKv(TXT_NOTIFICATION_DAILY_TITLE_1, "Daily Gift");
		SetKv(TXT_NOTIFICATION_DAILY_CONTENT_1, "Agent, a daily gift and new missions are waiting.");
		SetKv(TXT_NOTIFICATION_DAILY_TITLE_2, "Daily Gift");
		SetKv(TXT_NOTIFICATION_DAILY_CONTENT_2, "Don't miss your Daily Gift. Come back and get it!");
		SetKv(TXT_NOTIFICATION_DAILY_TITLE_3, "Screat Mission");
		SetKv(TXT_NOTIFICATION_DAILY_CONTENT_3, "A high level terrorist appeared. Can you take him down?");
		SetKv(TXT_NOTIFICATION_ENERGY_TITLE, "Energy Refilled");
		SetKv(TXT_NOTIFICATION_ENERGY_CONTENT, "Your energy has been refilled, Agent.");
		SetKv(TXT_NOTIFICATION_RECALL_TITLE_1, "Soldier Never Stop");
		SetKv(TXT_NOTIFICATION_RECALL_CONTENT_1, "Come back and be ready for the new challenge.");
		SetKv(TXT_NOTIFICATION_RECALL_TITLE_2, "Call of Sniper");
		SetKv(TXT_NOTIFICATION_RECALL_CONTENT_2, "The world needs you. Protect it from terrorism.");
		SetKv(TXT_NOTIFICATION_UPGRADE_TITLE_1, "Weapon Part Installed");
		SetKv(TXT_NOTIFICATION_UPGRADE_CONTENT_1, "A powerful part has been installed to your weapon. Shoot time!");

		if (!ContainsKvPref(ST_COMPLETE_REGION1)) SetKvPref(ST_COMPLETE_REGION1, 0);
		// SetKvPref stores this false as int 0.
		if (!ContainsKvPref(ST_FIRST_DAILYREWARD)) SetKvPref(ST_FIRST_DAILYREWARD, false);
		if (!ContainsKvPref(DAILY_MISSION_PLAYED)) SetKvPref(DAILY_MISSION_PLAYED, 0);

		// Energy is in-memory only and starts at 999 on every construction.
		SetKv(ENERGY_COUNT, 999);

		if (!ContainsKvPref(DAILY_WEAPON_ID)) SetKvPref(DAILY_WEAPON_ID, string.Empty);

		SetKv(TXT_MISSIONUNLOCK_BOP, "Complete 6 SNIPER MISSIONS to unlock BLACK OPS.");
		SetKv(TXT_MISSIONUNLOCK_ASSAULT, "Complete 11 SNIPER MISSIONS to unlock ASSAULT MISSION.");
		SetKv(TXT_MISSIONUNLOCK_PISTOL, "Complete 12 SNIPER MISSIONS to unlock PISTOL MISSION.");
		SetKv(TXT_MISSIONUNLOCK_DAILY, "Complete 8 SNIPER MISSIONS to unlock DAILY MISSION.");

		if (!ContainsKvPref(DAILY_MISSION_COMPLETE)) SetKvPref(DAILY_MISSION_COMPLETE, false);
		if (!ContainsKvPref(ST_EASTER_EVENT1_COMPLETE)) SetKvPref(ST_EASTER_EVENT1_COMPLETE, 0);
		if (!ContainsKvPref(ST_EASTER_EVENT2_COMPLETE)) SetKvPref(ST_EASTER_EVENT2_COMPLETE, 0);

		// The whole list is kept as one comma-separated string of eleven ids.
		SetKv(DAILY_INGORE_WEAPON,"WeaponInfo_01,WeaponInfo_20,WeaponInfo_03,WeaponInfo_21,WeaponInfo_07,WeaponInfo_22,WeaponInfo_10,WeaponInfo_23,WeaponInfo_24,WeaponInfo_25,WeaponInfo_26");
		SetKv(DAILY_FIRST_WEAPON,"WeaponInfo_28");
		SetKv(DAILY_FIRST_MISSION,"MissionInfo_Daily_04");

		if (!ContainsKvPref(ST_SOCCER_EVENT1_COMPLETE)) SetKvPref(ST_SOCCER_EVENT1_COMPLETE, 0);
		if (!ContainsKvPref(ST_SOCCER_EVENT2_COMPLETE)) SetKvPref(ST_SOCCER_EVENT2_COMPLETE, 0);
		if (!ContainsKvPref(ST_SOCCER_EVENT3_COMPLETE)) SetKvPref(ST_SOCCER_EVENT3_COMPLETE, 0);
		if (!ContainsKvPref(ST_SOCCER_EVENT4_COMPLETE)) SetKvPref(ST_SOCCER_EVENT4_COMPLETE, 0);

		SetKv(OG_GOAL_COUNT, 0);
	}
	#endregion
	
	#region PUBLIC_PREF
	
	/// <summary>
	/// Each persistent setting getter reads PlayerPrefs with the same default the constructor
	/// seeds. Each setter writes through SetKvPref, which also notifies listeners registered with T
	/// = bool for the key.
	/// </summary>
	public bool setting_music
	{
		get { return GetKvPref<bool>(SETTING_MUSIC, true); }
		set { SetKvPref(SETTING_MUSIC, value);}
	}
	
	public bool setting_sound
	{
		get { return GetKvPref<bool>(SETTING_SOUND, true); }
		set { SetKvPref(SETTING_SOUND, value);}
	}
	
	public bool setting_notify
	{
		get { return GetKvPref<bool>(SETTING_NOTIFY, true); }
		set { SetKvPref(SETTING_NOTIFY, value);}
	}
	
	public bool setting_blood
	{
		get { return GetKvPref<bool>(SETTING_BLOOD, true); }
		set { SetKvPref(SETTING_BLOOD, value);}
	}
	
	/// <summary>
	/// Stored as an int pref. Nothing here clamps it, so any int given to the setter is saved as
	/// is.
	/// </summary>
	public int setting_sensitivity
	{
		get {return GetKvPref(SETTING_SENSITIVITY,50); }
		set {SetKvPref(SETTING_SENSITIVITY, value); }
	}
	#endregion
	
	#region Player Name
	
	/// <summary>
	/// The setter passes the value to SetKvPref&lt;string&gt;, which calls ToString on it, so
	/// assigning null throws NullReferenceException before anything is saved.
	/// </summary>
	public string player_name
	{
		get { return GetKvPref<string>(PLAYER_NAME, "Player001"); }
		set { SetKvPref(PLAYER_NAME, value);}
	}
	
	public string player_pub_id
	{
		get { return GetKvPref<string>(PLAYER_PUB_ID, string.Empty); }
		set { SetKvPref(PLAYER_PUB_ID, value);}
	}
	
	public string player_pri_id
	{
		get { return GetKvPref<string>(PLAYER_PRI_ID, string.Empty); }
		set { SetKvPref(PLAYER_PRI_ID, value);}
	}
	#endregion
	
	#region og play attr

	/// <summary>
	/// Round values come from the in-memory int dictionary. If the key were missing, GetKv would
	/// insert the default 0 and return it.
	/// </summary>
	public int og_time_used
	{
		get {return GetKv(OG_TIME_USED,0); }
		set {SetKv(OG_TIME_USED, value); }
	}
	
	public int og_time_left
	{
		get {return GetKv(OG_TIME_LEFT,0); }
		set {SetKv(OG_TIME_LEFT, value); }
	}
	
	public int og_headshot_count
	{
		get {return GetKv(OG_HEADSHOT_COUNT,0); }
		set {SetKv(OG_HEADSHOT_COUNT, value); }
	}
	
	public int og_kill_count
	{
		get {return GetKv(OG_KILL_COUNT,0); }
		set {SetKv(OG_KILL_COUNT, value); }
	}
	
	public int og_kill_target_count
	{
		get {return GetKv(OG_KILL_TARGET_COUNT,0); }
		set {SetKv(OG_KILL_TARGET_COUNT, value); }
	}

    public int og_goal_count
    {
        get { return GetKv(OG_GOAL_COUNT, 0); }
        set { SetKv(OG_GOAL_COUNT, value); }
    }
	
	/// <summary>
	/// These ids are kept as strings with "0.0" as the default, and this class never parses them.
	/// </summary>
	public string gun_pulled_id
	{
		get {return GetKv(GUN_PULLED_ID, "0.0"); }
		set {SetKv(GUN_PULLED_ID, value); }
	}
	
	public string on_board_id
	{
		get {return GetKv(ON_BOARD_ID, "0.0"); }
		set {SetKv(ON_BOARD_ID, value); }
	}
	
	public string leg_shot_id
	{
		get {return GetKv(LEG_SHOT_ID, "0.0"); }
		set {SetKv(LEG_SHOT_ID, value); }
	}
	
	public string leg_shot_time
	{
		get {return GetKv(LEG_SHOT_TIME, "0.0"); }
		set {SetKv(LEG_SHOT_TIME, value); }
	}
	
	public string killed_id
	{
		get {return GetKv(KILLED_ID, "0.0"); }
		set {SetKv(KILLED_ID, value); }
	}
	
	/// <summary>
	/// One in-memory counter per group. OgReset zeroes all ten through these setters, so each write
	/// runs that key's int listeners.
	/// </summary>
	public int group_1_killed
	{
		get {return GetKv(GROUP_1_KILLED,0); }
		set {SetKv(GROUP_1_KILLED, value); }
	}
	
	public int group_2_killed
	{
		get {return GetKv(GROUP_2_KILLED,0); }
		set {SetKv(GROUP_2_KILLED, value); }
	}
	
	public int group_3_killed
	{
		get {return GetKv(GROUP_3_KILLED,0); }
		set {SetKv(GROUP_3_KILLED, value); }
	}
	
	public int group_4_killed
	{
		get {return GetKv(GROUP_4_KILLED,0); }
		set {SetKv(GROUP_4_KILLED, value); }
	}
	
	public int group_5_killed
	{
		get {return GetKv(GROUP_5_KILLED,0); }
		set {SetKv(GROUP_5_KILLED, value); }
	}
	
	public int group_6_killed
	{
		get {return GetKv(GROUP_6_KILLED,0); }
		set {SetKv(GROUP_6_KILLED, value); }
	}
	
	public int group_7_killed
	{
		get {return GetKv(GROUP_7_KILLED,0); }
		set {SetKv(GROUP_7_KILLED, value); }
	}
	
	public int group_8_killed
	{
		get {return GetKv(GROUP_8_KILLED,0); }
		set {SetKv(GROUP_8_KILLED, value); }
	}
	
	public int group_9_killed
	{
		get {return GetKv(GROUP_9_KILLED,0); }
		set {SetKv(GROUP_9_KILLED, value); }
	}
	
	public int group_10_killed
	{
		get {return GetKv(GROUP_10_KILLED,0); }
		set {SetKv(GROUP_10_KILLED, value); }
	}
	
	/// <summary>
	/// The caps default to 100, and cart_max to 50. Being in-memory, they go back to those values
	/// on ResetKv.
	/// </summary>
	public int damage_max
	{
		get {return GetKv(DAMAGE_MAX,100); }
		set {SetKv(DAMAGE_MAX, value); }
	}
	
	public int reload_max
	{
		get {return GetKv(RELOAD_MAX,100); }
		set {SetKv(RELOAD_MAX, value); }
	}
	
	public int zoom_max
	{
		get {return GetKv(ZOOM_MAX,100); }
		set {SetKv(ZOOM_MAX, value); }
	}
	
	public int stability_max
	{
		get {return GetKv(STABILITY_MAX,100); }
		set {SetKv(STABILITY_MAX, value); }
	}
	
	public int cart_max
	{
		get {return GetKv(CART_MAX,50); }
		set {SetKv(CART_MAX, value); }
	}
	#endregion
	
	#region Statistics
	/// <summary>
	/// Persistent statistics read through GetKvPref&lt;int&gt;. A read-modify-write such as
	/// st_mission_complete += 1 calls the getter and then SetKvPref, so listeners see an old value
	/// of 4 and a new value of 5.
	/// </summary>
	public int st_mission_complete
	{
		get {return GetKvPref(ST_MISSION_COMPLETE,0); }
		set {SetKvPref(ST_MISSION_COMPLETE, value); }
	}
	public int st_enemy_killed_total
	{
		get {return GetKvPref(ST_ENEMY_KILLED_TOTAL,0); }
		set {SetKvPref(ST_ENEMY_KILLED_TOTAL, value); }
	}
	
	public int st_powerup_used
	{
		get {return GetKvPref(ST_POWERUP_USED,0); }
		set {SetKvPref(ST_POWERUP_USED, value); }
	}
	
	public int st_weapon_upgrade
	{
		get {return GetKvPref(ST_WEAPON_UPGRADE,0); }
		set {SetKvPref(ST_WEAPON_UPGRADE, value); }
	}
	
	public int st_time_played
	{
		get {return GetKvPref(ST_TIME_PLAYED,0); }
		set {SetKvPref(ST_TIME_PLAYED, value); }
	}
	
	public int st_headshot_total
	{
		get {return GetKvPref(ST_HEADSHOT_TOTAL,0); }
		set {SetKvPref(ST_HEADSHOT_TOTAL, value); }
	}
	
	/// <summary>
	/// The setter uses SetKvPref&lt;int&gt;, which matches the int listener that Prepare registers.
	/// Every assignment therefore runs OnVipPoint, even when the value is unchanged.
	/// </summary>
	public int st_vippoint
	{
		get {return GetKvPref(ST_VIPPOINT,0); }
		set {SetKvPref(ST_VIPPOINT, value); }
	}
	
	public int st_game_day
	{
		get {return GetKvPref(ST_GAME_DAY,0); }
		set {SetKvPref(ST_GAME_DAY, value); }
	}
	
	public int st_complete_tutorial
	{
		get {return GetKvPref(ST_COMPLETE_TUTORIAL,0); }
		set {SetKvPref(ST_COMPLETE_TUTORIAL, value); }
	}
	
	public int st_current_level
	{
		get {return GetKvPref(ST_CURRENT_LEVEL,0); }
		set {SetKvPref(ST_CURRENT_LEVEL, value); }
	}
	
	/// <summary>
	/// Defaults to 1, the same value the constructor seeds.
	/// </summary>
	public int st_sniper_owned
	{
		get {return GetKvPref(ST_SNIPER_OWNED,1); }
		set {SetKvPref(ST_SNIPER_OWNED, value); }
	}
	
	public int st_powerup_purchase
	{
		get {return GetKvPref(ST_POWERUP_PURCHASE,0); }
		set {SetKvPref(ST_POWERUP_PURCHASE, value); }
	}
	
	/// <summary>
	/// Returns the saved template, which has five placeholders, {0} to {4}.
	/// </summary>
	public string missionreport_l
	{
		get {return GetKvPref(MISSIONREPORT_L,"总死亡:{0}\n射死:{1}\n爆炸致死:{2}\n狙击手击毙:{3}\n袭击致死:{4}\n"); }
		set { SetKvPref(MISSIONREPORT_L, value); }
	}

	public string missionreport_r
	{
		get {return GetKvPref(MISSIONREPORT_R,"总时间:{0}\n任务完成:{1}\n赢得:{2}\n拥有武器:{3}\n使用:{4}\n"); }
		set { SetKvPref(MISSIONREPORT_R, value); }
	}

	/// <summary>
	/// In-memory texts like this one are rewritten by the constructor and ResetKv, so a value set
	/// here lasts only until the next of those calls.
	/// </summary>
	public string txt_rate_content
	{
		get {return GetKv(TXT_RATE_CONTENT,"Love the game?\nGive it [bf300e]5 STARS[-] on Google Play."); }
		set { SetKv(TXT_RATE_CONTENT, value); }
	}
    
    public string txt_recommend_weapon_title
    {
    	get {return GetKv(TXT_RECOMMEND_WEAPON_TITLE,"WEAPON SALE"); }
    	set { SetKv(TXT_RECOMMEND_WEAPON_TITLE, value); }
    }
    
    /// <summary>
    /// The text has one {0} placeholder.
    /// </summary>
    public string txt_recommend_weapon_content
    {
    	get {return GetKv(TXT_RECOMMEND_WEAPON_CONTENT,"[bf300e]{0}[-] is on an [bf300e]EXCLUSIVE OFFER[-] for you now."); }
    	set { SetKv(TXT_RECOMMEND_WEAPON_CONTENT, value); }
    }
	
	
	public int st_explode_killed
	{
		get {return GetKvPref(ST_EXPLODE_KILLED,0); }
		set {SetKvPref(ST_EXPLODE_KILLED, value); }
	}
	
	public int st_sniper_killed
	{
		get {return GetKvPref(ST_SNIPER_KILLED,0); }
		set {SetKvPref(ST_SNIPER_KILLED, value); }
	}
	
	public int st_assault_killed
	{
		get {return GetKvPref(ST_ASSAULT_KILLED,0); }
		set {SetKvPref(ST_ASSAULT_KILLED, value); }
	}
	
	public int st_pistol_killed
	{
		get {return GetKvPref(ST_PISTOL_KILLED,0); }
		set {SetKvPref(ST_PISTOL_KILLED, value); }
	}
	
	public int st_quick_killed
	{
		get {return GetKvPref(ST_QUICK_KILLED,0); }
		set {SetKvPref(ST_QUICK_KILLED, value); }
	}
	
	public int st_total_time
	{
		get {return GetKvPref(ST_TOTAL_TIME,0); }
		set {SetKvPref(ST_TOTAL_TIME, value); }
	}
	
	public int st_bucks_earned
	{
		get {return GetKvPref(ST_BUCKS_EARNED,0); }
		set {SetKvPref(ST_BUCKS_EARNED, value); }
	}
	
	/// <summary>
	/// Defaults to 3, the same count the constructor seeds for a new save.
	/// </summary>
	public int st_weapon_owned
	{
		get {return GetKvPref(ST_WEAPON_OWNED,3); }
		set {SetKvPref(ST_WEAPON_OWNED, value); }
	}
	
	public int st_powerups_used
	{
		get {return GetKvPref(ST_POWERUPS_USED,0); }
		set {SetKvPref(ST_POWERUPS_USED, value); }
	}
	
	public int st_gold_spent
	{
		get {return GetKvPref(ST_GOLD_SPENT,0); }
		set {SetKvPref(ST_GOLD_SPENT, value); }
	}
	
	public int st_highest_rating
	{
		get {return GetKvPref(ST_HIGHEST_RATING,0); }
		set {SetKvPref(ST_HIGHEST_RATING, value); }
	}
	
	/// <summary>
	/// The constructor stores a different text for this key, so this default is returned only if
	/// the string dictionary lacks the key. In that case GetKv also inserts the default, fixing it
	/// for later reads.
	/// </summary>
	public string txt_itemtutorial_01
	{
		get {return GetKv(TXT_ITEMTUTORIAL_01,"试着寻找障碍物后面的目标。"); }
		set { SetKv(TXT_ITEMTUTORIAL_01, value); }
	}
	
	public string txt_itemtutorial_02
	{
		get {return GetKv(TXT_ITEMTUTORIAL_02,"爆炸弹击中目标时会爆炸。"); }
		set { SetKv(TXT_ITEMTUTORIAL_02, value); }
	}
	
	public string txt_itemtutorial_03
	{
		get {return GetKv(TXT_ITEMTUTORIAL_03,"无限料盒爆炸，无需重新加载。"); }
		set { SetKv(TXT_ITEMTUTORIAL_03, value); }
	}
	
	public string txt_levelup_title
	{
		get {return GetKv(TXT_LEVELUP_TITLE,"LEVEL UP"); }
		set { SetKv(TXT_LEVELUP_TITLE, value); }
	}
	
	/// <summary>
	/// The text has one {0} placeholder.
	/// </summary>
	public string txt_levelup_content
	{
		get {return GetKv(TXT_LEVELUP_CONTENT,"You have advanced  to LEVEL {0}. "); }
		set { SetKv(TXT_LEVELUP_CONTENT, value); }
	}
	
	/// <summary>
	/// 每日点点
	/// </summary>
	public string txt_notification_daily_title_1
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_TITLE_1,"Daily Gift"); }
		set { SetKv(TXT_NOTIFICATION_DAILY_TITLE_1, value); }
	}
	
	public string txt_notification_daily_content_1
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_CONTENT_1,"Agent, a daily gift and new missions are waiting."); }
		set { SetKv(TXT_NOTIFICATION_DAILY_CONTENT_1, value); }
	}
	
	public string txt_notification_daily_title_2
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_TITLE_2,"Daily Gift"); }
		set { SetKv(TXT_NOTIFICATION_DAILY_TITLE_2, value); }
	}
	
	public string txt_notification_daily_content_2
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_CONTENT_2,"Don't miss your Daily Gift. Come back and get it!"); }
		set { SetKv(TXT_NOTIFICATION_DAILY_CONTENT_2, value); }
	}
	
	public string txt_notification_daily_title_3
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_TITLE_3,"Screat Mission"); }
		set { SetKv(TXT_NOTIFICATION_DAILY_TITLE_3, value); }
	}
	
	public string txt_notification_daily_content_3
	{
		get {return GetKv(TXT_NOTIFICATION_DAILY_CONTENT_3,"A high level terrorist appeared. Can you take him down?"); }
		set { SetKv(TXT_NOTIFICATION_DAILY_CONTENT_3, value); }
	}
	
	public string txt_notification_energy_title
	{
		get {return GetKv(TXT_NOTIFICATION_ENERGY_TITLE,"Energy Refilled"); }
		set { SetKv(TXT_NOTIFICATION_ENERGY_TITLE, value); }
	}
	
	public string txt_notification_energy_content
	{
		get {return GetKv(TXT_NOTIFICATION_ENERGY_CONTENT,"Your energy has been refilled, Agent."); }
		set { SetKv(TXT_NOTIFICATION_ENERGY_CONTENT, value); }
	}
	
	public string txt_notification_recall_title_1
	{
		get {return GetKv(TXT_NOTIFICATION_RECALL_TITLE_1,"Soldier Never Stop"); }
		set { SetKv(TXT_NOTIFICATION_RECALL_TITLE_1, value); }
	}
	
	public string txt_notification_recall_content_1
	{
		get {return GetKv(TXT_NOTIFICATION_RECALL_CONTENT_1,"Come back and be ready for the new challenge."); }
		set { SetKv(TXT_NOTIFICATION_RECALL_CONTENT_1, value); }
	}
	
	public string txt_notification_recall_title_2
	{
		get {return GetKv(TXT_NOTIFICATION_RECALL_TITLE_2,"Call of Sniper"); }
		set { SetKv(TXT_NOTIFICATION_RECALL_TITLE_2, value); }
	}
	
	public string txt_notification_recall_content_2
	{
		get {return GetKv(TXT_NOTIFICATION_RECALL_CONTENT_2,"The world needs you. Protect it from terrorism."); }
		set { SetKv(TXT_NOTIFICATION_RECALL_CONTENT_2, value); }
	}
	
	public string txt_notification_upgrade_title_1
	{
		get {return GetKv(TXT_NOTIFICATION_UPGRADE_TITLE_1,"Weapon Part Installed"); }
		set { SetKv(TXT_NOTIFICATION_UPGRADE_TITLE_1, value); }
	}
	
	public string txt_notification_upgrade_content_1
	{
		get {return GetKv(TXT_NOTIFICATION_UPGRADE_CONTENT_1,"A powerful part has been installed to your weapon. Shoot time!"); }
		set { SetKv(TXT_NOTIFICATION_UPGRADE_CONTENT_1, value); }
	}

    /// <summary>
    /// Persistent int seeded to 0 by the constructor when absent.
    /// </summary>
    public int st_complete_region1
    {
        get { return GetKvPref(ST_COMPLETE_REGION1, 0); }
        set { SetKvPref(ST_COMPLETE_REGION1, value); }
    }

	
	/// <summary>
	/// A bool pref stored as 1 or 0. Any other stored int reads back as false.
	/// </summary>
	public bool st_first_dailyreward
	{
		get {return GetKvPref(ST_FIRST_DAILYREWARD,false); }
		set {SetKvPref(ST_FIRST_DAILYREWARD, value); }
	}
	
	public int daily_mission_played
	{
		get {return GetKvPref(DAILY_MISSION_PLAYED,0); }
		set {SetKvPref(DAILY_MISSION_PLAYED, value); }
	}
	
	/// <summary>
	/// In-memory only. Energy spent through this setter is forgotten at the next construction or
	/// ResetKv, which both restore 999.
	/// </summary>
	public int energy_count
	{
		get {return GetKv(ENERGY_COUNT,999); }
		set {SetKv(ENERGY_COUNT, value); }
	}
	
	/// <summary>
	/// A persistent string that starts empty. An empty value still counts as a present PlayerPrefs
	/// key.
	/// </summary>
	public string daily_weapon_id
	{
		get 
		{return GetKvPref(DAILY_WEAPON_ID,string.Empty); }
		set {SetKvPref(DAILY_WEAPON_ID, value); }
	}
	
	public string txt_missionunlock_bop
	{
		get {return GetKv(TXT_MISSIONUNLOCK_BOP,"Complete 6 SNIPER MISSIONS to unlock BLACK OPS."); }
		set { SetKv(TXT_MISSIONUNLOCK_BOP, value); }
	}
	
	public string txt_missionunlock_assault
	{
		get {return GetKv(TXT_MISSIONUNLOCK_ASSAULT,"Complete 11 SNIPER MISSIONS to unlock ASSAULT MISSION."); }
		set { SetKv(TXT_MISSIONUNLOCK_ASSAULT, value); }
	}
	
	public string txt_missionunlock_pistol
	{
		get {return GetKv(TXT_MISSIONUNLOCK_PISTOL,"Complete 12 SNIPER MISSIONS to unlock PISTOL MISSION."); }
		set { SetKv(TXT_MISSIONUNLOCK_PISTOL, value); }
	}
	
	public string txt_missionunlock_daily
	{
		get {return GetKv(TXT_MISSIONUNLOCK_DAILY,"Complete 8 SNIPER MISSIONS to unlock DAILY MISSION."); }
		set { SetKv(TXT_MISSIONUNLOCK_DAILY, value); }
	}
	
	/// <summary>
	/// A bool pref, seeded false by the constructor and read as true only when stored as 1.
	/// </summary>
	public bool daily_mission_complete
	{
		get {return GetKvPref(DAILY_MISSION_COMPLETE,false); }
		set { SetKvPref(DAILY_MISSION_COMPLETE, value); }
	}
	
	public int st_easter_event1_complete
	{
		get {return GetKvPref(ST_EASTER_EVENT1_COMPLETE,0); }
		set { SetKvPref(ST_EASTER_EVENT1_COMPLETE, value); }
	}
	
	public int st_easter_event2_complete
	{
		get {return GetKvPref(ST_EASTER_EVENT2_COMPLETE,0); }
		set { SetKvPref(ST_EASTER_EVENT2_COMPLETE, value); }
	}
	
	/// <summary>
	/// Returns the comma-separated id list as one string. Callers get the raw text, not separate
	/// ids.
	/// </summary>
	public string daily_ingore_weapon
	{
		get {return GetKv(DAILY_INGORE_WEAPON,"WeaponInfo_01,WeaponInfo_20,WeaponInfo_03,WeaponInfo_21,WeaponInfo_07,WeaponInfo_22,WeaponInfo_10,WeaponInfo_23,WeaponInfo_24,WeaponInfo_25,WeaponInfo_26"); }
		set {SetKv(DAILY_INGORE_WEAPON, value); }
	}
	
	public string daily_first_weapon
	{
		get {return GetKv(DAILY_FIRST_WEAPON,"WeaponInfo_28"); }
		set {SetKv(DAILY_FIRST_WEAPON, value); }
	}
	
	public string daily_first_mission
	{
		get {return GetKv(DAILY_FIRST_MISSION,"MissionInfo_Daily_04"); }
		set {SetKv(DAILY_FIRST_MISSION, value); }
	}

    /// <summary>
    /// Persistent soccer-event values, each seeded to 0 only when absent.
    /// </summary>
    public int st_soccer_event1_complete
    {
        get { return GetKvPref(ST_SOCCER_EVENT1_COMPLETE, 0); }
        set { SetKvPref(ST_SOCCER_EVENT1_COMPLETE, value); }
    }

    public int st_soccer_event2_complete
    {
        get { return GetKvPref(ST_SOCCER_EVENT2_COMPLETE, 0); }
        set { SetKvPref(ST_SOCCER_EVENT2_COMPLETE, value); }
    }

    public int st_soccer_event3_complete
    {
        get { return GetKvPref(ST_SOCCER_EVENT3_COMPLETE, 0); }
        set { SetKvPref(ST_SOCCER_EVENT3_COMPLETE, value); }
    }

    public int st_soccer_event4_complete
    {
        get { return GetKvPref(ST_SOCCER_EVENT4_COMPLETE, 0); }
        set { SetKvPref(ST_SOCCER_EVENT4_COMPLETE, value); }
    }
	#endregion
    #region reset
    /// <summary>
    /// Puts every in-memory key the constructor sets back to the same value, without touching
    /// PlayerPrefs, so settings and statistics survive it. Each SetKv still runs listeners with the
    /// previous value as the old value. TMP_TAG is left as it is, and og_time_used returns to 0
    /// here, whereas OgReset sets it to -1.
    /// </summary>
    public void ResetKv()
    {
        SetKv(OG_TIME_USED, 0);
        SetKv(OG_TIME_LEFT, 0);
        SetKv(OG_HEADSHOT_COUNT, 0);
        SetKv(OG_KILL_COUNT, 0);
        SetKv(OG_KILL_TARGET_COUNT, 0);
        SetKv(GUN_PULLED_ID, "0.0");
        SetKv(ON_BOARD_ID, "0.0");
        SetKv(LEG_SHOT_ID, "0.0");
        SetKv(LEG_SHOT_TIME, "0.0");
        SetKv(KILLED_ID, "0.0");
        SetKv(GROUP_1_KILLED, 0);
        SetKv(GROUP_2_KILLED, 0);
        SetKv(GROUP_3_KILLED, 0);
        SetKv(GROUP_4_KILLED, 0);
        SetKv(GROUP_5_KILLED, 0);
        SetKv(GROUP_6_KILLED, 0);
        SetKv(GROUP_7_KILLED, 0);
        SetKv(GROUP_8_KILLED, 0);
        SetKv(GROUP_9_KILLED, 0);
        SetKv(GROUP_10_KILLED, 0);
        SetKv(DAMAGE_MAX, 100);
        SetKv(RELOAD_MAX, 100);
        SetKv(ZOOM_MAX, 100);
        SetKv(STABILITY_MAX, 100);
        SetKv(CART_MAX, 50);

        SetKv(TXT_RATE_CONTENT, "Love the game?\nGive it [bf300e]5 STARS[-] on Google Play.");
        SetKv(TXT_RECOMMEND_WEAPON_TITLE, "WEAPON SALE");
        SetKv(TXT_RECOMMEND_WEAPON_CONTENT, "[bf300e]{0}[-] is on an [bf300e]EXCLUSIVE OFFER[-] for you now.");
        SetKv(TXT_ITEMTUTORIAL_01, "Try Thermal to find the target behind any obstacles.");
        SetKv(TXT_ITEMTUTORIAL_02, "Explosive Bullet will explode when hit the target.");
        SetKv(TXT_ITEMTUTORIAL_03, "Use Infinite Mag to burst without reloading.");

        SetKv(TXT_LEVELUP_TITLE, "LEVEL UP");
        SetKv(TXT_LEVELUP_CONTENT, "You have advanced  to LEVEL {0}. ");

        SetKv(TXT_NOTIFICATION_DAILY_TITLE_1, "Daily Gift");
        SetKv(TXT_NOTIFICATION_DAILY_CONTENT_1, "Agent, a daily gift and new missions are waiting.");
        SetKv(TXT_NOTIFICATION_DAILY_TITLE_2, "Daily Gift");
        SetKv(TXT_NOTIFICATION_DAILY_CONTENT_2, "Don't miss your Daily Gift. Come back and get it!");
        SetKv(TXT_NOTIFICATION_DAILY_TITLE_3, "Screat Mission");
        SetKv(TXT_NOTIFICATION_DAILY_CONTENT_3, "A high level terrorist appeared. Can you take him down?");

        SetKv(TXT_NOTIFICATION_ENERGY_TITLE, "Energy Refilled");
        SetKv(TXT_NOTIFICATION_ENERGY_CONTENT, "Your energy has been refilled, Agent.");

        SetKv(TXT_NOTIFICATION_RECALL_TITLE_1, "Soldier Never Stop");
        SetKv(TXT_NOTIFICATION_RECALL_CONTENT_1, "Come back and be ready for the new challenge.");
        SetKv(TXT_NOTIFICATION_RECALL_TITLE_2, "Call of Sniper");
        SetKv(TXT_NOTIFICATION_RECALL_CONTENT_2, "The world needs you. Protect it from terrorism.");

        SetKv(TXT_NOTIFICATION_UPGRADE_TITLE_1, "Weapon Part Installed");
        SetKv(TXT_NOTIFICATION_UPGRADE_CONTENT_1, "A powerful part has been installed to your weapon. Shoot time!");

        SetKv(ENERGY_COUNT, 999);

        SetKv(TXT_MISSIONUNLOCK_BOP, "Complete 6 SNIPER MISSIONS to unlock BLACK OPS.");
        SetKv(TXT_MISSIONUNLOCK_ASSAULT, "Complete 11 SNIPER MISSIONS to unlock ASSAULT MISSION.");
        SetKv(TXT_MISSIONUNLOCK_PISTOL, "Complete 12 SNIPER MISSIONS to unlock PISTOL MISSION.");
        SetKv(TXT_MISSIONUNLOCK_DAILY, "Complete 8 SNIPER MISSIONS to unlock DAILY MISSION.");
		SetKv(DAILY_INGORE_WEAPON,"WeaponInfo_01,WeaponInfo_20,WeaponInfo_03,WeaponInfo_21,WeaponInfo_07,WeaponInfo_22,WeaponInfo_10,WeaponInfo_23,WeaponInfo_24,WeaponInfo_25,WeaponInfo_26");
		SetKv(DAILY_FIRST_WEAPON,"WeaponInfo_28");
		SetKv(DAILY_FIRST_MISSION,"MissionInfo_Daily_04");
        SetKv(OG_GOAL_COUNT, 0);
    }
    #endregion
	
    #region Test

	/// <summary>
	/// Registers OnVipPoint, then clears the round state, then reads SHOW_ADS. RegisterKvListener
	/// skips a delegate that is already present, so calling Prepare again does not add OnVipPoint
	/// twice.
	/// </summary>
	public void Prepare()
	{
		// Registered with T = int, so only SetKv<int> or SetKvPref<int> writes to ST_VIPPOINT
		// reach it.
		RegisterKvListener<int>(ST_VIPPOINT, OnVipPoint);
		
		OgReset();
		
		// Reads through the singleton instance rather than this object. With no RATE key stored,
		// GetKvPref<bool> returns the false default, so SHOW_ADS becomes true only when RATE holds
		// 1.
		SHOW_ADS = Singleton<GameContext>.Instance.GetKvPref(RATE,false);
	}
	
	/// <summary>
	/// Clears the per-round state: TMP_TAG becomes an empty string, the group counters and round
	/// counters go to 0, and og_time_used goes to -1. It writes through the property setters, so
	/// each key's listeners are notified. og_time_left, the id strings and the caps are not
	/// touched.
	/// </summary>
	public void OgReset()
	{
        SetKv(TMP_TAG, string.Empty);
		group_1_killed = 0;
        group_2_killed = 0;
        group_3_killed = 0;
        group_4_killed = 0;
        group_5_killed = 0;
        group_6_killed = 0;
        group_7_killed = 0;
        group_8_killed = 0;
        group_9_killed = 0;
        group_10_killed = 0;
        og_time_used = -1;
        og_headshot_count = 0;
        og_kill_count = 0;
        og_kill_target_count = 0;
        og_goal_count = 0;
	}
	/// <summary>
	/// Ignores its arguments and reads the current VIP state from GameData instead. It posts the
	/// current VIP info as an event and logs the VIP index. When that index is above 0 it turns on
	/// ad-free mode and hides the feature view, and nothing here turns ads back on.
	/// </summary>
	private void OnVipPoint(string key,int oldValue,int newValue,params object[] messages)
	{
		Singleton<DoodleLegion>.Instance.EventPost(GameData.Instance.GetCurrentVipInfo());
		Singleton<FlurryLogger>.Instance.VIP(GameData.Instance.GetCurrentVipInfoIndex());
		
		if(GameData.Instance.GetCurrentVipInfoIndex() > 0)
		{
			DoodlePlatform.SetAdFree(true);
			DoodlePlatform.HideFeatureview();
		}
	}
	
	/// <summary>
	/// Returns its argument unchanged.
	/// </summary>
	public string TestStr(string str)
	{
		return str;
	}
	
	/// <summary>
	/// Returns the ID of the MissionInfo at position i in GameData's full MissionInfo list.
	/// </summary>
	public string TestMissionInfoId(int i,int j) 
	{
		return GameData.Instance.SelectAll<MissionInfo>()[i].ID;
	}
	
	/// <summary>
	/// Returns the MissionInfo at position i in GameData's full list.
	/// </summary>
	public MissionInfo TestMissionInfo(int i) 
	{
		return GameData.Instance.SelectAll<MissionInfo>()[i];
	}

    #endregion

    #region kv

    #region kv Dictinary

    /// <summary>
    /// Maps each value Type to its Dictionary&lt;string, T&gt;. One key can hold separate values in
    /// several of these, for example an int 0 and a string "0", and GetKv&lt;T&gt; sees only the
    /// one for its T.
    /// </summary>
    protected Hashtable kvDictTable = new Hashtable();
    /// <summary>
    /// Returns the dictionary for T, creating and registering an empty one on first use, so it
    /// never returns null. Repeated calls return the same instance, so editing the returned
    /// dictionary edits the store.
    /// </summary>
    public Dictionary<string, T> GetDict<T>()
    {
        Dictionary<string, T> dict = null;

        if (kvDictTable.ContainsKey(typeof(T)))
        {
            dict = (Dictionary<string, T>)kvDictTable[typeof(T)];
        }
        else
        {
            dict = new Dictionary<string, T>();
            kvDictTable.Add(typeof(T), dict);
        }

        return dict;
    }

    /// <summary>
    /// T is inferred from the argument, which is otherwise unused, so GetDict(5) returns the int
    /// dictionary.
    /// </summary>
    public Dictionary<string, T> GetDict<T>(T t)
    {
        return GetDict<T>();
    }

    /// <summary>
    /// Unlike GetDict&lt;T&gt;, this creates nothing and returns null for a type that has not been
    /// used yet.
    /// </summary>
    public IDictionary GetDict(Type type)
    {
        if (kvDictTable.ContainsKey(type))
        {
            return kvDictTable[type] as IDictionary;
        }
        else
        {
            return null;
        }
    }
    #endregion

    #region contains
    /// <summary>
    /// Checks only the in-memory dictionary for T, not PlayerPrefs, and creates that empty
    /// dictionary if needed. Because GetKv with a default inserts missing keys, a key that has
    /// merely been read once with GetKv&lt;T&gt; counts as present here.
    /// </summary>
    public bool ContainsKey<T>(string key)
    {
        Dictionary<string, T> dict = GetDict<T>();

        return dict.ContainsKey(key);
    }
    #endregion

    #region Method Info
    protected Hashtable methodInfoTable = new Hashtable();
    /// <summary>
    /// Per-key caches. Once a key has been classified, later calls return the cached answer even if
    /// the key is afterwards stored under another type.
    /// </summary>
    protected Dictionary<string, string> methodNameDict = new Dictionary<string, string>();
    protected Dictionary<string, MethodInfo> methodInfoDict = new Dictionary<string, MethodInfo>();

    /// <summary>
    /// Returns a getter for a key by trying these in order: a public property named exactly like
    /// the key, the cache, the in-memory int, float, bool and string dictionaries, then PlayerPrefs
    /// probes for int, float and string. Anything left over becomes GetKvPref&lt;bool&gt;. Property
    /// matches are not cached. For "og_kill_count" the property of that name wins, while "TMP_TAG"
    /// has no property and matches the string dictionary once OgReset has set it.
    /// </summary>
    public MethodInfo GetMethodInfo(string key)
    {
        MethodInfo methodInfo = null;

        PropertyInfo propertyInfo = null;
        Type type = this.GetType();
        // Uses the key as a property name. This works for the lower-case keys because their values
        // equal the property names.
        propertyInfo = type.GetProperty(key);
        if (propertyInfo != null)
        {
            methodInfo = propertyInfo.GetGetMethod();
            return methodInfo;
        }

        if (methodInfoDict.TryGetValue(key, out methodInfo))
        {
            return methodInfo;
        }

        if (ContainsKey<int>(key))
        {
            // Finds the GetKv overload that takes only a string and closes it over int. The
            // returned MethodInfo still needs this instance as its target when invoked.
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(int));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        if (ContainsKey<float>(key))
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(float));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        if (ContainsKey<bool>(key))
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(bool));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        if (ContainsKey<string>(key))
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKv", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(string));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        // Probes PlayerPrefs with a sentinel default. A result other than -1234 marks the key as
        // an int pref, while a key with no int pref returns the sentinel and falls through to the
        // next probe.
        int defValueIntTest = -1234; 
        int intValue = GetKvPref(key, defValueIntTest);
        if(intValue!=defValueIntTest)
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(int));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        // The float probe allows 0.1 of slack against its sentinel, so a stored float further than
        // that from it selects float.
        float defValueFloatTest = -1234.5677f; 
        float floatValue = GetKvPref(key, defValueFloatTest);
        if (Mathf.Abs(floatValue - defValueFloatTest) > 0.1f)
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(float));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        // String probe: any stored text other than the sentinel selects string.
        string defValueStrTest = "justTestKey"; 
        string strValue = GetKvPref(key, defValueStrTest);
        if (strValue != defValueStrTest)
        {
            MethodInfo _methodInfo = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
            methodInfo = _methodInfo.MakeGenericMethod(typeof(string));
            methodInfoDict[key] = methodInfo;
            return methodInfo;
        }

        // The fallback covers a key found nowhere at all. Such a key is cached as a bool pref,
        // which reads false while absent.
        MethodInfo __methodInfo = this.GetType().GetMethod("GetKvPref", new Type[] { typeof(string) });
        methodInfo = __methodInfo.MakeGenericMethod(typeof(bool));
        methodInfoDict[key] = methodInfo;
        return methodInfo;
    }

   
    /// <summary>
    /// Follows the same order and probes as GetMethodInfo, except for the property check. It
    /// returns a display name such as "GetKv&lt;int&gt;" or "GetKvPref&lt;string&gt;" and caches
    /// that name in methodNameDict.
    /// </summary>
    public string GetMethodName(string key)
    {
        string methodName = string.Empty;
        if (methodNameDict.TryGetValue(key,out methodName))
        {
            return methodName;
        }

        if (ContainsKey<int>(key))
        {
            methodName = "GetKv<int>";
             methodNameDict[key] = methodName;
            return methodName;
        }

        if (ContainsKey<float>(key))
        {
            methodName = "GetKv<float>";
             methodNameDict[key] = methodName;
            return methodName;
        }

        if (ContainsKey<bool>(key))
        {
           methodName =  "GetKv<bool>";
             methodNameDict[key] = methodName;
            return methodName;
        }

        if (ContainsKey<string>(key))
        {
            methodName = "GetKv<string>";
             methodNameDict[key] = methodName;
            return methodName;
        }

        int defValueIntTest = -1234;
        int intValue = GetKvPref(key, defValueIntTest);
        if (intValue != defValueIntTest)
        {
            methodName = "GetKvPref<int>";
              methodNameDict[key] = methodName;
            return methodName;
        }

        float defValueFloatTest = -1234.5677f;
        float floatValue = GetKvPref(key, defValueFloatTest);
        if (Mathf.Abs(floatValue - defValueFloatTest) > 0.1f)
        {
            methodName = "GetKvPref<float>";
              methodNameDict[key] = methodName;
            return methodName;
        }

        string defValueStrTest = "justTestKey";
        string strValue = GetKvPref(key, defValueStrTest);
        if (strValue != defValueStrTest)
        {
            methodName = "GetKvPref<string>";
               methodNameDict[key] = methodName;
            return methodName;
        }

        methodName = "GetKvPref<bool>";
          methodNameDict[key] = methodName;
        return methodName;
    }
    #endregion

    #region Get Test

    /// <summary>
    /// Per-key readers built by GetValue. Each returns the value boxed as IComparable.
    /// </summary>
    protected Dictionary<string, Func<string, IComparable>> getMethodDict = new Dictionary<string, Func<string, IComparable>>();

    /// <summary>
    /// Classifies the key like GetMethodName, caches a delegate that reads it, and returns the
    /// value boxed. After the constructor runs, GetValue("og_kill_count") finds the key in the int
    /// dictionary and returns a boxed 0. A key stored nowhere falls through to
    /// GetKvPref&lt;bool&gt; and returns false.
    /// </summary>
    public IComparable GetValue(string key)
    {
        Func<string, IComparable> getAction = null; 
        IComparable convValue = null;
        if (getMethodDict.TryGetValue(key,out getAction))
        {
        // A cached key skips all probing, even if its stored type has changed since it was
        // classified.
        convValue = getAction(key);
        return convValue;
        }

        if (ContainsKey<int>(key))
        {
            // The delegate takes the key as a parameter, so one cached delegate serves every later
            // call for this key.
            getAction = k => (IComparable)GetKv<int>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        if (ContainsKey<float>(key))
        {
            getAction = k => (IComparable)GetKv<float>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        if (ContainsKey<bool>(key))
        {
            getAction = k => (IComparable)GetKv<bool>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        if (ContainsKey<string>(key))
        {
            getAction = k => (IComparable)GetKv<string>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        // The PlayerPrefs probes only read, so classifying an unknown key writes nothing to
        // PlayerPrefs.
        int defValueIntTest = -1234;
        int intValue = GetKvPref(key, defValueIntTest);
        if (intValue != defValueIntTest)
        {
            getAction = k => (IComparable)GetKvPref<int>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        float defValueFloatTest = -1234.5677f;
        float floatValue = GetKvPref(key, defValueFloatTest);
        if (Mathf.Abs(floatValue - defValueFloatTest) > 0.1f)
        {
            getAction = k => (IComparable)GetKvPref<float>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        string defValueStrTest = "justTestKey";
        string strValue = GetKvPref(key, defValueStrTest);
        if (strValue != defValueStrTest)
        {
            getAction = k => (IComparable)GetKvPref<string>(k);
            getMethodDict[key] = getAction; 
            convValue = getAction(key);
            return convValue;
        }

        getAction = k => (IComparable)GetKvPref<bool>(k);
        getMethodDict[key] = getAction; 
        convValue = getAction(key);
        return convValue;
    }
    #endregion

    #region Set Test

    /// <summary>
    /// Per-key writers built by SetValue. This cache is separate from the reader cache, so a key's
    /// write type is fixed when SetValue first sees it.
    /// </summary>
    protected Dictionary<string, Action<string, IComparable>> setMethodDict = new Dictionary<string, Action<string, IComparable>>();

    /// <summary>
    /// Classifies the key by what the stores currently hold, not by the type of value, then caches
    /// a writer that unboxes value to that type. Unboxing needs the exact type:
    /// SetValue("og_kill_count", 3) works, but passing 3f or 3L to that int key throws
    /// InvalidCastException. For a key stored nowhere, the fallback writer casts to bool, so only a
    /// boolean can be written that way.
    /// </summary>
    public void SetValue(string key, IComparable value)
    {
        Action<string, IComparable> setAction = null;
        if (setMethodDict.TryGetValue(key, out setAction))
        {
            setAction(key, value);
            return;
        }

        if (ContainsKey<int>(key))
        {
            // The (int) cast unboxes the IComparable, so the boxed value must be an Int32.
            setAction = (k, v) => SetKv<int>(k, (int)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        if (ContainsKey<float>(key))
        {
            setAction = (k, v) => SetKv<float>(k, (float)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        if (ContainsKey<bool>(key))
        {
            setAction = (k, v) => SetKv<bool>(k, (bool)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        if (ContainsKey<string>(key))
        {
            setAction = (k, v) => SetKv<string>(k, (string)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        int defValueIntTest = -1234;
        int intValue = GetKvPref(key, defValueIntTest);
        if (intValue != defValueIntTest)
        {
            setAction = (k, v) => SetKvPref<int>(k, (int)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        float defValueFloatTest = -1234.5677f;
        float floatValue = GetKvPref(key, defValueFloatTest);
        if (Mathf.Abs(floatValue - defValueFloatTest) > 0.1f)
        {
            setAction = (k, v) => SetKvPref<float>(k, (float)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        string defValueStrTest = "justTestKey";
        string strValue = GetKvPref(key, defValueStrTest);
        if (strValue != defValueStrTest)
        {
            setAction = (k, v) => SetKvPref<string>(k, (string)v);
            setMethodDict[key] = setAction; 
            setAction(key, value);
            return;
        }

        setAction = (k, v) => SetKvPref<bool>(k, (bool)v);
        setMethodDict[key] = setAction; 
        setAction(key, value);
        return;
    }
    #endregion

    #region KeyValuePair Manage

    /// <summary>
    /// Stores value in the dictionary for T, then notifies three groups in order: typed listeners
    /// for T, object listeners with boxed old and new values, and key-only listeners. The old value
    /// is default(T) when the key was absent, so a first SetKv("x", 5) reports 0 to 5. Listeners
    /// run even when the value has not changed.
    /// </summary>
    public void SetKv<T>(string key, T value, params object[] messages)
    {
        T oldValue = default(T);

        Dictionary<string, T> dict = GetDict<T>();

        if (dict.ContainsKey(key))
        {
            oldValue = dict[key];
        }
        
        dict[key] = value;

        List<Action<string, T, T, object[]>> listeners = GetListeners<T>(key);
        // Walking backwards lets a listener unregister itself during its call without skipping an
        // entry that has not run yet.
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].Invoke(key,oldValue, value, messages);
        }

        // Object listeners receive the same old and new values boxed, whatever T was used for the
        // write.
        List<Action<string, object, object, object[]>> objListeners = GetObjListeners(key);
        for (int i = objListeners.Count - 1; i >= 0; i--)
        {
            objListeners[i].Invoke(key,oldValue, value, messages);
        }

        List<Action<string, object[]>> keyListeners = GetKeyListeners(key);
        for (int i = keyListeners.Count - 1; i >= 0; i--)
        {
            // Exceptions from key-only listeners are swallowed so the remaining ones still run. An
            // exception from either loop above reaches the caller and stops the rest of the
            // notification.
            try
            {
                keyListeners[i].Invoke(key, messages);
            }
            catch (Exception)
            {
            }
        }
    }
    /// <summary>
    /// Read-modify-write. GetKv&lt;T&gt; inserts default(T) for an absent key, so
    /// SetKv&lt;int&gt;("n", v =&gt; v + 1) on a new key stores 1 and reports 0 to 1.
    /// </summary>
    public void SetKv<T>(string key, Func<T, T> editFunc, params object[] messages)
    {
        T oldValue = this.GetKv<T>(key);

        T value = editFunc(oldValue);

        this.SetKv<T>(key, value, messages);
    }

    /// <summary>
    /// Reads with default(T), which also inserts that default when the key is missing.
    /// </summary>
    public T GetKv<T>(string key)
    {
        return this.GetKv<T>(key, default(T));
    }

    /// <summary>
    /// Reading has a side effect: a missing key is added with defValue. After that,
    /// ContainsKey&lt;T&gt; returns true and later reads ignore any different default.
    /// </summary>
    public T GetKv<T>(string key, T defValue)
    {
        T value = defValue;

        Dictionary<string, T> dict = this.GetDict<T>();
        if (dict.ContainsKey(key))
        {
            value = dict[key];
        }
        else
        {
            dict[key] = value;
        }
        return value;
    }
    #endregion



    #region KeyValuePair Manage Local Preference

    /// <summary>
    /// Checks PlayerPrefs only. The in-memory dictionaries are not consulted.
    /// </summary>
    public bool ContainsKvPref(string key)
    {
        return PlayerPrefs.HasKey(key);
    }
    /// <summary>
    /// Reads the old value first, which is the type's empty value if the key is absent, then writes
    /// by TypeCode: string via ToString, int and float directly, and bool as 1 or 0. Values of any
    /// other type are not stored, yet listeners still fire. Listener order matches SetKv, but
    /// exceptions from key-only listeners are not caught here.
    /// </summary>
    public void SetKvPref<T>(string key, T value, params object[] messages)
    {
        T oldValue = this.GetKvPref<T>(key);

        switch (Type.GetTypeCode(typeof(T)))
        {
            case TypeCode.String:
                PlayerPrefs.SetString(key, value.ToString());
                break;
            case TypeCode.Int32:
                // An enum whose underlying type is int also reports TypeCode Int32, so it lands
                // here and is stored as its number.
                PlayerPrefs.SetInt(key, (int)Convert.ChangeType(value, typeof(int)));
                break;
            case TypeCode.Single:
                PlayerPrefs.SetFloat(key, (float)Convert.ChangeType(value, typeof(float)));
                break;
            case TypeCode.Boolean:
                // Booleans share the int slot: true is saved as 1 and false as 0.
                PlayerPrefs.SetInt(key, ((bool)Convert.ChangeType(value, typeof(bool))) ? 1 : 0);
                break;
            default:
                break;
        }

        List<Action<string, T, T, object[]>> listeners = GetListeners<T>(key);
        for (int i = listeners.Count - 1; i >= 0; i--)
        {
            listeners[i].Invoke(key,oldValue, value, messages);
        }

        List<Action<string, object, object, object[]>> objListeners = GetObjListeners(key);
        for (int i = objListeners.Count - 1; i >= 0; i--)
        {
            objListeners[i].Invoke(key,oldValue, value, messages);
        }

        List<Action<string, object[]>> keyListeners = GetKeyListeners(key);
        for (int i = keyListeners.Count - 1; i >= 0; i--)
        {
            keyListeners[i].Invoke(key,messages);
        }
    }

    /// <summary>
    /// The PlayerPrefs version of the SetKv edit overload, except that it passes no messages to
    /// listeners. A missing key reads as 0, an empty string or false before editFunc runs.
    /// </summary>
    public void SetKvPref<T>(string key, Func<T, T> editFunc)
    {
        T oldValue = this.GetKvPref<T>(key);

        T value = editFunc(oldValue);

        this.SetKvPref<T>(key, value);
    }

    /// <summary>
    /// Reads without a default, so a missing key gives PlayerPrefs' empty result: 0, 0f or an empty
    /// string, and false for bool because 0 is not 1. Types outside these four return default(T).
    /// </summary>
    public T GetKvPref<T>(string key)
    {
        T value = default(T);
        switch (Type.GetTypeCode(typeof(T)))
        {
            case TypeCode.String:
                value = (T)Convert.ChangeType(PlayerPrefs.GetString(key), typeof(T));
                break;
            case TypeCode.Int32:
                value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key), typeof(T));
                break;
            case TypeCode.Single:
                value = (T)Convert.ChangeType(PlayerPrefs.GetFloat(key), typeof(T));
                break;
            case TypeCode.Boolean:
                // Bool is read back from the int slot, so only a stored 1 is true.
                value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key) == 1, typeof(T));
                break;
            default:
                break;
        }
        return value;
    }

    /// <summary>
    /// Uses the same mapping with a caller default, which passes through the same conversions. For
    /// bool the default becomes 1 or 0, and the result is true only when the stored or default int
    /// is 1. For string, defValue.ToString() runs even when the key exists, so a null default
    /// throws.
    /// </summary>
    public T GetKvPref<T>(string key, T defValue)
    {
        T value = default(T);
        switch (Type.GetTypeCode(typeof(T)))
        {
            case TypeCode.String:
                value = (T)Convert.ChangeType(PlayerPrefs.GetString(key, defValue.ToString()), typeof(T));
                break;
            case TypeCode.Int32:
                value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key, (int)Convert.ChangeType(defValue, typeof(int))), typeof(T));
                break;
            case TypeCode.Single:
                value = (T)Convert.ChangeType(PlayerPrefs.GetFloat(key, (float)Convert.ChangeType(defValue, typeof(float))), typeof(T));
                break;
            case TypeCode.Boolean:
                value = (T)Convert.ChangeType(PlayerPrefs.GetInt(key, ((bool)Convert.ChangeType(defValue, typeof(bool))) ? 1 : 0), typeof(T));
                break;
            default:
                break;
        }
        return value;
    }
    #endregion

    #region Listener Register

    /// <summary>
    /// Adds the listener unless an equal delegate is already in the list. Delegates compare by
    /// target and method, so registering the same method of the same object twice keeps a single
    /// entry.
    /// </summary>
    public void RegisterKvListener<T>(string key, Action<string, T, T, object[]> listener)
    {
        List<Action<string, T, T, object[]>> listeners = GetListeners<T>(key);

        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    /// <summary>
    /// Removing a listener that was never registered does nothing, though it still creates an empty
    /// list for the key.
    /// </summary>
    public void UnregisterKvListener<T>(string key, Action<string, T, T, object[]> listener)
    {
        List<Action<string, T, T, object[]>> listeners = GetListeners<T>(key);

        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

    /// <summary>
    /// Maps a key to one list of typed listeners. The list's element type carries T, so a key holds
    /// listeners of only one T at a time.
    /// </summary>
    protected Hashtable kvListeners = new Hashtable();
    /// <summary>
    /// Returns the key's list for T, creating it when absent. If the stored list is for another T,
    /// the as-cast gives null and a fresh list replaces the old one, dropping the listeners
    /// registered with that other type. Both SetKv and SetKvPref call this, so writing a key with a
    /// different T performs that replacement too.
    /// </summary>
    public List<Action<string, T, T, object[]>> GetListeners<T>(string key)
    {
        List<Action<string, T, T, object[]>> listener = null;

        if (kvListeners.ContainsKey(key))
        {
            listener = kvListeners[key] as List<Action<string, T, T, object[]>>;
        }
        else
        {
            listener = new List<Action<string, T, T, object[]>>();
            kvListeners[key] = listener;
        }

        if (listener == null)
        {
            listener = new List<Action<string, T, T, object[]>>();
            kvListeners[key] = listener;
        }

        return listener;
    }
    #endregion
    #region ObjKeyValueListener Register
    /// <summary>
    /// Maps a key to untyped listeners, which get old and new values boxed as object whatever T the
    /// write used.
    /// </summary>
    protected Dictionary<string, List<Action<string, object, object, object[]>>> objListeners = new Dictionary<string, List<Action<string, object, object, object[]>>>();

    /// <summary>
    /// Same duplicate check as RegisterKvListener, based on delegate equality.
    /// </summary>
    public void RegisterObjListener(string key, Action<string, object, object, object[]> listener)
    {
        List<Action<string, object, object, object[]>> listeners = GetObjListeners(key);
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterObjListener(string key, Action<string, object, object, object[]> listener)
    {
        List<Action<string, object, object, object[]>> listeners = GetObjListeners(key);

        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

    /// <summary>
    /// Creates and stores an empty list for an unknown key, so every SetKv or SetKvPref leaves an
    /// entry here for each key it touches.
    /// </summary>
    public List<Action<string, object, object, object[]>> GetObjListeners(string key)
    {
        List<Action<string, object, object, object[]>> listener = null;

        if (objListeners.ContainsKey(key))
        {
            listener = objListeners[key];
        }
        else
        {
            listener = new List<Action<string, object, object, object[]>>();
            objListeners[key] = listener;
        }

        if (listener == null)
        {
            listener = new List<Action<string, object, object, object[]>>();
            objListeners[key] = listener;
        }

        return listener;
    }


    #endregion
    #region KeyValueListener register
    /// <summary>
    /// Maps a key to listeners that receive only the key and the messages, not the values.
    /// </summary>
    protected Dictionary<string, List<Action<string, object[]>>> keyListeners = new Dictionary<string, List<Action<string, object[]>>>();

    public void RegisterKeyListener(string key, Action<string, object[]> listener)
    {
        List<Action<string, object[]>> listeners = GetKeyListeners(key);
        if (!listeners.Contains(listener))
        {
            listeners.Add(listener);
        }
    }

    public void UnregisterKeyListener(string key, Action<string, object[]> listener)
    {
        List<Action<string, object[]>> listeners = GetKeyListeners(key);

        if (listeners.Contains(listener))
        {
            listeners.Remove(listener);
        }
    }

    /// <summary>
    /// Creates and stores an empty list for an unknown key, as GetObjListeners does.
    /// </summary>
    public List<Action<string, object[]>> GetKeyListeners(string key)
    {
        List<Action<string, object[]>> listener = null;

        if (keyListeners.ContainsKey(key))
        {
            listener = keyListeners[key];
        }
        else
        {
            listener = new List<Action<string, object[]>>();
            keyListeners[key] = listener;
        }

        return listener;
    }
    #endregion
    #endregion

    #region AnwserChannel
    #region Anwser Function

    /// <summary>
    /// Maps a boxed key to one answer delegate. Keys compare by both boxed value and type, so int 1
    /// and long 1, or an enum member and its int value, are separate entries.
    /// </summary>
    protected Hashtable anwserFuncs = new Hashtable();

    /// <summary>
    /// 添加输入返回结果问答按键
    /// </summary>
    /// <typeparam name="TKey">The type of the key</typeparam>
    /// <typeparam name="TInput">输入内容类型</typeparam>
    /// <typeparam name="TResult">返回结果类型</typeparam>
    /// <param name="key">问答按键</param>
    /// <param name="anwserFunc">问答方法</param>
    public void AddAnwser<TKey, TInput, TResult>(TKey key, Func<TInput, TResult> anwserFunc)
    {
        // The first registration wins. A second AddAnwser with the same key is ignored rather than
        // replacing the delegate, so RemoveAnwser must come first to swap it.
        if (!anwserFuncs.ContainsKey(key))
        {
            anwserFuncs[key] = anwserFunc;
        }
    }

    /// <summary>
    /// 添加输入返回结果问答按键 通过枚举 映射成int,推荐 枚举回调问答键, 可读性和触发速度比较折中的办法
    /// </summary>
    /// <typeparam name="TInput">输入内容类型</typeparam>
    /// <typeparam name="TResult">返回结果类型</typeparam>
    /// <param name="key">问答按键</param>
    /// <param name="anwserFunc">问答方法</param>
    public void AddAnwser<TInput, TResult>(int key, Func<TInput, TResult> anwserFunc)
    {
        // Fixes the key type to int, so enum values cast to int share one key space with the int
        // Ask overloads.
        AddAnwser<int, TInput, TResult>(key, anwserFunc);
    }

    /// <summary>
    /// 添加输入返回结果问答按键
    /// </summary>
    /// <typeparam name="TKey">The type of the key</typeparam>
    /// <typeparam name="TResult">返回结果类型</typeparam>
    /// <param name="key">问答按键</param>
    /// <param name="anwserFunc">问答方法</param>
    public void AddAnwser<TKey, TResult>(TKey key, Func<TResult> anwserFunc)
    {
        // Parameterless answers share the same table, so a key already taken by an input-taking
        // answer is ignored here as well.
        if (!anwserFuncs.ContainsKey(key))
        {
            anwserFuncs[key] = anwserFunc;
        }
    }

    /// <summary>
    /// 添加输入返回结果问答按键, 通过枚举 映射成int,推荐 枚举回调问答键, 可读性和触发速度比较折中的办法
    /// </summary>
    /// <typeparam name="TResult">返回结果类型</typeparam>
    /// <param name="key">问答按键</param>
    /// <param name="anwserFunc">问答方法</param>
    public void AddAnwser<TResult>(int key, Func<TResult> anwserFunc)
    {
        AddAnwser<int, TResult>(key, anwserFunc);
    }

    /// <summary>
    /// 根据问答键移除问答方法
    /// </summary>
    /// <typeparam name="TKey">The type of the key</typeparam>
    /// <param name="key">问答键</param>
    public void RemoveAnwser<TKey>(TKey key)
    {
        // Hashtable.Remove does nothing when the key is missing.
        anwserFuncs.Remove(key);
    }

    /// <summary>
    /// 根据枚举问答键移除问答 方法
    /// </summary>
    /// <param name="key">问答键枚举</param>
    public void RemoveAnwser(int key)
    {
        RemoveAnwser<int>(key);
    }

    /// <summary>
    /// Asks for Message returns Message
    /// </summary>
    /// <typeparam name="TKey">问答按键类型</typeparam>
    /// <typeparam name="TInput">输入参数类型</typeparam>
    /// <typeparam name="TResult">返回消息类型</typeparam>
    /// <param name="key">问答按键类型</param>
    /// <param name="input">输入参数</param>
    /// <returns>返回消息</returns>
    public TResult Ask<TKey, TInput, TResult>(TKey key, TInput input)
    {
        // Returns default(TResult) when no delegate is stored, because the Hashtable indexer gives
        // null for a missing key. If the stored delegate is not compatible with Func<TInput,
        // TResult>, the as-cast yields null and the call throws NullReferenceException.
        TResult value = default(TResult);

        if (anwserFuncs[key] != null)
        {
            Func<TInput, TResult> anwserFunc = anwserFuncs[key] as Func<TInput, TResult>;
            value = anwserFunc(input);
        }

        return value;
    }

    /// <summary>
    /// Asks for message returns Message
    /// </summary>
    /// <typeparam name="TInput">输入参数类型</typeparam>
    /// <typeparam name="TResult">返回消息类型</typeparam>
    /// <param name="key">问答按键类型</param>
    /// <param name="input">输入参数</param>
    /// <returns>返回消息</returns>
    public TResult Ask<TInput, TResult>(int key, TInput input)
    {
        // The key is boxed as int, so it matches only answers added with an int key.
        return Ask<int, TInput, TResult>(key, input);
    }

    /// <summary>
    /// 问个已经准备好东西
    /// </summary>
    /// <typeparam name="TKey">Type of Key</typeparam>
    /// <typeparam name="TResult">Type of Result</typeparam>
    /// <param name="key">key tag</param>
    /// <returns>result</returns>
    public TResult Ask<TKey, TResult>(TKey key)
    {
        // Same lookup for parameterless answers. Asking here for a key registered with an
        // input-taking delegate fails the cast in the same way.
        TResult value = default(TResult);

        if (anwserFuncs[key] != null)
        {
            Func<TResult> anwserFunc = anwserFuncs[key] as Func<TResult>;
            value = anwserFunc();
        }

        return value;
    }

    /// <summary>
    /// 问个已经准备好东西
    /// </summary>
    /// <typeparam name="TResult">Type of Result</typeparam>
    /// <param name="key">key tag</param>
    /// <returns>result</returns>
    public TResult Ask<TResult>(int key)
    {
        // Boxes the key as int, matching the int AddAnwser overloads.
        return Ask<int, TResult>(key);
    }
    #endregion
    #endregion
}
