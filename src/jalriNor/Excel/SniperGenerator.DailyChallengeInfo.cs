/*
 * Seeds and refreshes the DailyChallengeInfo table with a fixed set of 22 daily challenges. Each
 * row carries a group, a name and description, a target statistic key with its threshold, and a
 * reward item with its count. GenerateDailyChallengeInfo takes one of two paths. When the table
 * does not exist, it creates the table and writes all rows with Chinese names and descriptions.
 * When the table exists, it rewrites the same rows with English text, but only if the stored
 * DbInfo version is absent or lower than GetVersion(). Both paths reach the raw SQLite helper
 * through the ORM and wrap their writes in a single transaction.
 */
using jalriNor.Datas.Sqlites.Orm;
namespace jalriNor.Excel
{
	public partial class SniperGenerator : Generator
	{
		/// <summary>
		/// The IOrm passed in must actually be a YxSqliteOrmHelper, because both branches cast it
		/// with 'as' and then dereference its sqliteHelper. Any other implementation yields null
		/// there and throws a NullReferenceException before any SQL runs. Neither path reads,
		/// changes or removes rows whose ids fall outside DailyChallengeInfo_01 to
		/// DailyChallengeInfo_22.
		/// </summary>
		public void GenerateDailyChallengeInfo(IOrm sqliteHelper)
		{
			// The table's absence is the sole trigger for first-time seeding. On this path no
			// DbInfo version is consulted, so a database without the table always gets the full
			// set, whatever its version.
			if(!sqliteHelper.IsTableExist<DailyChallengeInfo>())
			{
				// The table must exist before the raw inserts below, which name the table and its
				// ten columns directly. The column list in every statement has to match the schema
				// that CreateTable derives from the DailyChallengeInfo type.
				sqliteHelper.CreateTable<DailyChallengeInfo>();
				// IOrm exposes no raw SQL, so the helper is downcast to reach the underlying
				// SQLite wrapper, which offers ExecuteNonQuery and ExecuteQuery.
				var db = (sqliteHelper as jalriNor.Datas.Sqlites.Orm.YxSqliteOrmHelper).sqliteHelper;
				// BEGIN opens one SQLite transaction, so the 22 writes are committed together by
				// the matching END, which SQLite treats as COMMIT. Without it, each statement
				// would commit on its own.
				db.ExecuteNonQuery("begin");
				// Group 1 has three tiers on st_mission_complete, with thresholds 3, 10 and 20. As
				// in groups 2 to 6, the first two tiers pay item01 (100, then 200) and the third
				// pays item02 with a count of 2. Every row in this method sets icon to an empty
				// string and target_type to 'relative'. The table was just created, so REPLACE
				// acts as a plain insert here.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_01', 1, '职业杀手', '完成3个任务。', '', 'st_mission_complete', 3, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_02', 1, '职业杀手', '完成10个任务。', '', 'st_mission_complete', 10, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_03', 1, '职业杀手', '完成20个任务。', '', 'st_mission_complete', 20, 'relative', 'item02', 2)");
				// Group 2 counts st_enemy_killed_total, with thresholds 10, 30 and 50.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_04', 2, '射击狂', '杀10个敌人。', '', 'st_enemy_killed_total', 10, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_05', 2, '射击狂', '杀30个敌人。', '', 'st_enemy_killed_total', 30, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_06', 2, '射击狂', '杀50个敌人。', '', 'st_enemy_killed_total', 50, 'relative', 'item02', 2)");
				// Group 3 counts st_powerup_used, with thresholds 1, 3 and 10.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_07', 3, '使用电源', '使用1供应。', '', 'st_powerup_used', 1, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_08', 3, '使用电源', '使用3供应。', '', 'st_powerup_used', 3, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_09', 3, '使用电源', '使用10供应。', '', 'st_powerup_used', 10, 'relative', 'item02', 2)");
				// Group 4 counts st_weapon_upgrade, with thresholds 1, 3 and 6.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_10', 4, '枪王', '升级武器1次。', '', 'st_weapon_upgrade', 1, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_11', 4, '枪王', '升级武器3次。', '', 'st_weapon_upgrade', 3, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_12', 4, '枪王', '升级武器6次。', '', 'st_weapon_upgrade', 6, 'relative', 'item02', 2)");
				// Group 5 measures st_time_played in seconds. The descriptions say 10, 30 and 60
				// minutes, and 10 × 60 = 600, 30 × 60 = 1800 and 60 × 60 = 3600 are the stored
				// thresholds.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_13', 5, '游戏时间', '玩游戏10分钟。', '', 'st_time_played', 600, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_14', 5, '游戏时间', '玩游戏30分钟。', '', 'st_time_played', 1800, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_15', 5, '游戏时间', '玩游戏60分钟。', '', 'st_time_played', 3600, 'relative', 'item02', 2)");
				// Group 6 counts st_headshot_total, with thresholds 5, 15 and 40.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_16', 6, '死亡射手', '爆头5次。', '', 'st_headshot_total', 5, 'relative', 'item01', 100)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_17', 6, '死亡射手', '爆头15次。', '', 'st_headshot_total', 15, 'relative', 'item01', 200)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_18', 6, '死亡射手', '爆头40次。', '', 'st_headshot_total', 40, 'relative', 'item02', 2)");
				// Group 7 differs from the earlier groups because every tier pays item02. The
				// count scales with the threshold (1 → 2, 3 → 4, 6 → 6) instead of using item01
				// for the lower tiers.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_19', 7, '黄金持有者', '花黄金1次。', '', 'st_gold_spent', 1, 'relative', 'item02', 2)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_20', 7, '黄金持有者', '花黄金3次。', '', 'st_gold_spent', 3, 'relative', 'item02', 4)");
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_21', 7, '黄金持有者', '花黄金6次。', '', 'st_gold_spent', 6, 'relative', 'item02', 6)");
				// Group 8 has a single tier on st_game_day, and its target_value of 0 differs from
				// every other row; it pays item01 × 200.
				db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_22', 8, '开始训练', '每天登录一次。', '', 'st_game_day', 0, 'relative', 'item01', 200)");
				// END commits the transaction opened above, and this first-time path writes no
				// DbInfo row.
				db.ExecuteNonQuery("end");
			}
			else
			{	
				// The refresh runs only when versioning is absent or stale. The || short-circuits,
				// so SelectAll is never attempted on a missing DbInfo table. When DbInfo exists,
				// it must hold at least one row, and that first row's value must parse as an int,
				// since int.Parse throws otherwise. For example, a stored value of 3 with
				// GetVersion() returning 4 triggers the refresh, while an equal or higher stored
				// value skips it entirely.
				if(!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
				{
					// This is the same downcast as in the creation path, needed here for the raw
					// existence checks and the UPDATE statements.
					var db = (sqliteHelper as jalriNor.Datas.Sqlites.Orm.YxSqliteOrmHelper).sqliteHelper;
					// All existence checks and writes of the refresh share one transaction. The
					// checks therefore run inside it, and everything is committed together at the
					// END below.
					db.ExecuteNonQuery("begin");
					// Each id goes through the same check-then-write step. SELECT EXISTS yields 0
					// or 1 in the single cell Rows[0][0], and the unboxing cast requires the
					// provider to return that integer as a long. A 0 inserts the row, while a 1
					// overwrites every column of the existing row in place. Either way, the
					// database ends with the same 22 definitions whether or not it held them
					// before.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_01')").Rows[0][0] == 0)
					{
						// The inserts here use English text, while the numeric fields, keys and
						// rewards match the creation path row for row.
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_01', 1, 'Pro Killer', 'Complete 3 missions.', '', 'st_mission_complete', 3, 'relative', 'item01', 100)");
					}
					else{
						// The UPDATE is keyed on id and assigns id its own value, so the row keeps
						// its identity while all other columns are replaced.
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_01', group_id=1, name='Pro Killer', description='Complete 3 missions.', icon='', target_key='st_mission_complete', target_value=3, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_01'");
					}
					// Each later block repeats this pattern for the next id, checking the row's
					// existence anew before choosing between insert and update.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_02')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_02', 1, 'Pro Killer', 'Complete 10 missions.', '', 'st_mission_complete', 10, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_02', group_id=1, name='Pro Killer', description='Complete 10 missions.', icon='', target_key='st_mission_complete', target_value=10, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_02'");
					}
					// In the third tier of group 1, the reward switches from item01 to item02 with
					// a count of 2, as in the creation path.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_03')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_03', 1, 'Pro Killer', 'Complete 20 missions.', '', 'st_mission_complete', 20, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_03', group_id=1, name='Pro Killer', description='Complete 20 missions.', icon='', target_key='st_mission_complete', target_value=20, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_03'");
					}
					// This refreshes group 2 on st_enemy_killed_total at 10, 30 and 50, mirroring
					// creation rows 04 to 06.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_04')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_04', 2, 'Shooting Mania', 'Kill 10 enemies.', '', 'st_enemy_killed_total', 10, 'relative', 'item01', 100)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_04', group_id=2, name='Shooting Mania', description='Kill 10 enemies.', icon='', target_key='st_enemy_killed_total', target_value=10, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_04'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_05')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_05', 2, 'Shooting Mania', 'Kill 30 enemies.', '', 'st_enemy_killed_total', 30, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_05', group_id=2, name='Shooting Mania', description='Kill 30 enemies.', icon='', target_key='st_enemy_killed_total', target_value=30, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_05'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_06')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_06', 2, 'Shooting Mania', 'Kill 50 enemies.', '', 'st_enemy_killed_total', 50, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_06', group_id=2, name='Shooting Mania', description='Kill 50 enemies.', icon='', target_key='st_enemy_killed_total', target_value=50, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_06'");
					}
					// This refreshes group 3 on st_powerup_used at 1, 3 and 10.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_07')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_07', 3, 'Use PowerUPs', 'Use 1 Supplies.', '', 'st_powerup_used', 1, 'relative', 'item01', 100)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_07', group_id=3, name='Use PowerUPs', description='Use 1 Supplies.', icon='', target_key='st_powerup_used', target_value=1, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_07'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_08')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_08', 3, 'Use PowerUPs', 'Use 3 Supplies.', '', 'st_powerup_used', 3, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_08', group_id=3, name='Use PowerUPs', description='Use 3 Supplies.', icon='', target_key='st_powerup_used', target_value=3, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_08'");
					}
					// Like the third tier of every group outside group 7, this row pays item02 ×
					// 2.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_09')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_09', 3, 'Use PowerUPs', 'Use 10 Supplies.', '', 'st_powerup_used', 10, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_09', group_id=3, name='Use PowerUPs', description='Use 10 Supplies.', icon='', target_key='st_powerup_used', target_value=10, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_09'");
					}
					// This refreshes group 4 on st_weapon_upgrade at 1, 3 and 6.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_10')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_10', 4, 'Gun Master', 'Upgrade weapon 1 time.', '', 'st_weapon_upgrade', 1, 'relative', 'item01', 100)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_10', group_id=4, name='Gun Master', description='Upgrade weapon 1 time.', icon='', target_key='st_weapon_upgrade', target_value=1, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_10'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_11')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_11', 4, 'Gun Master', 'Upgrade weapon 3 times.', '', 'st_weapon_upgrade', 3, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_11', group_id=4, name='Gun Master', description='Upgrade weapon 3 times.', icon='', target_key='st_weapon_upgrade', target_value=3, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_11'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_12')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_12', 4, 'Gun Master', 'Upgrade weapon 6 times.', '', 'st_weapon_upgrade', 6, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_12', group_id=4, name='Gun Master', description='Upgrade weapon 6 times.', icon='', target_key='st_weapon_upgrade', target_value=6, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_12'");
					}
					// The group 5 refresh keeps its thresholds in seconds: 600, 1800 and 3600
					// match the 10, 30 and 60 minutes in the English descriptions.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_13')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_13', 5, 'Game Time', 'Play game 10 minutes.', '', 'st_time_played', 600, 'relative', 'item01', 100)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_13', group_id=5, name='Game Time', description='Play game 10 minutes.', icon='', target_key='st_time_played', target_value=600, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_13'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_14')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_14', 5, 'Game Time', 'Play game 30 minutes.', '', 'st_time_played', 1800, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_14', group_id=5, name='Game Time', description='Play game 30 minutes.', icon='', target_key='st_time_played', target_value=1800, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_14'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_15')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_15', 5, 'Game Time', 'Play game 60 minutes.', '', 'st_time_played', 3600, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_15', group_id=5, name='Game Time', description='Play game 60 minutes.', icon='', target_key='st_time_played', target_value=3600, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_15'");
					}
					// This refreshes group 6 on st_headshot_total at 5, 15 and 40.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_16')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_16', 6, 'Death Shooter', 'Headshot 5 times.', '', 'st_headshot_total', 5, 'relative', 'item01', 100)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_16', group_id=6, name='Death Shooter', description='Headshot 5 times.', icon='', target_key='st_headshot_total', target_value=5, target_type='relative', reward_id='item01', reward_count=100 WHERE id='DailyChallengeInfo_16'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_17')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_17', 6, 'Death Shooter', 'Headshot 15 times.', '', 'st_headshot_total', 15, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_17', group_id=6, name='Death Shooter', description='Headshot 15 times.', icon='', target_key='st_headshot_total', target_value=15, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_17'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_18')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_18', 6, 'Death Shooter', 'Headshot 40 times.', '', 'st_headshot_total', 40, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_18', group_id=6, name='Death Shooter', description='Headshot 40 times.', icon='', target_key='st_headshot_total', target_value=40, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_18'");
					}
					// The group 7 refresh keeps the item02-only rewards of 2, 4 and 6. Keep any
					// edit here in step with the creation path, because which path first writes a
					// database's rows depends only on whether the table existed at the call.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_19')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_19', 7, 'Gold Holder', 'Spend gold 1 time.', '', 'st_gold_spent', 1, 'relative', 'item02', 2)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_19', group_id=7, name='Gold Holder', description='Spend gold 1 time.', icon='', target_key='st_gold_spent', target_value=1, target_type='relative', reward_id='item02', reward_count=2 WHERE id='DailyChallengeInfo_19'");
					}
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_20')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_20', 7, 'Gold Holder', 'Spend gold 3 times.', '', 'st_gold_spent', 3, 'relative', 'item02', 4)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_20', group_id=7, name='Gold Holder', description='Spend gold 3 times.', icon='', target_key='st_gold_spent', target_value=3, target_type='relative', reward_id='item02', reward_count=4 WHERE id='DailyChallengeInfo_20'");
					}
					// The top tier of group 7 pays item02 × 6, the largest item02 count in either
					// path.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_21')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_21', 7, 'Gold Holder', 'Spend gold 6 times.', '', 'st_gold_spent', 6, 'relative', 'item02', 6)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_21', group_id=7, name='Gold Holder', description='Spend gold 6 times.', icon='', target_key='st_gold_spent', target_value=6, target_type='relative', reward_id='item02', reward_count=6 WHERE id='DailyChallengeInfo_21'");
					}
					// The last row, DailyChallengeInfo_22, keeps target_value 0 for st_game_day on
					// both branches of the check.
					if((long)db.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyChallengeInfo WHERE id='DailyChallengeInfo_22')").Rows[0][0] == 0)
					{
						db.ExecuteQuery("REPLACE INTO DailyChallengeInfo(id, group_id, name, description, icon, target_key, target_value, target_type, reward_id, reward_count) VALUES ('DailyChallengeInfo_22', 8, 'Start Training', 'Log in once daily.', '', 'st_game_day', 0, 'relative', 'item01', 200)");
					}
					else{
						db.ExecuteQuery("UPDATE DailyChallengeInfo SET id='DailyChallengeInfo_22', group_id=8, name='Start Training', description='Log in once daily.', icon='', target_key='st_game_day', target_value=0, target_type='relative', reward_id='item01', reward_count=200 WHERE id='DailyChallengeInfo_22'");
					}
					// END commits the refresh, but the stored DbInfo version is not changed here.
					// As long as that version stays below GetVersion(), every call repeats this
					// pass. The outcome is the same each time, because every write sets fixed
					// values.
					db.ExecuteNonQuery("end");
				}
			}
		}
	}
}
