/*
 * Seeds and refreshes a SQLite table of achievement definitions. When the AchievementInfo table is
 * missing, the method creates it through the ORM and writes 41 rows in one transaction. When the
 * table exists but DbInfo is missing, or DbInfo records a lower version than GetVersion(), it
 * walks the same 41 ids in one transaction: it inserts each missing row and overwrites the
 * definition columns of each existing one. Each row holds an id, a group, a display name and
 * description, a condition string that pairs a statistic key with a threshold, a reward item id
 * and count, and an isComplete flag stored as text. Both writing branches reach raw SQL by casting
 * the IOrm to YxSqliteOrmHelper and using its sqliteHelper field. When the table exists and the
 * stored version is current, the method writes nothing.
 */
namespace jalriNor.Excel
{
    using jalriNor.Datas.Sqlites.Orm;
    using jalriNor.Datas.Sqlites.YxSqlite;

    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// The IOrm passed in must really be a YxSqliteOrmHelper whenever a writing branch is
        /// taken, because both branches cast to it; a different implementation gets through the
        /// table checks but fails with InvalidCastException before any row is written. When neither
        /// branch applies, no cast happens and the method returns without touching the database.
        /// </summary>
        public void GenerateAchievementInfo(IOrm sqliteHelper)
        {
            // A missing AchievementInfo table is treated as a fresh database. Only this branch
            // creates the table, and it never looks at DbInfo, so a first run seeds the rows
            // whatever version is stored.
            if (!sqliteHelper.IsTableExist<AchievementInfo>())
            {
                // The table must exist before the raw statements below run, because they name
                // AchievementInfo and its eight columns id, group_id, name, description,
                // condition, reward_id, reward_count and isComplete. The created table has to
                // carry exactly those column names, or every statement in both branches fails.
                sqliteHelper.CreateTable<AchievementInfo>();
                // The cast reaches past the IOrm interface to the underlying helper so that
                // literal SQL strings can be executed; it throws InvalidCastException for any
                // other IOrm implementation.
                YxSqliteHelper helper = ((YxSqliteOrmHelper) sqliteHelper).sqliteHelper;
                // In SQLite, "begin" opens a transaction that the matching "end" commits, so all
                // 41 inserts are committed together instead of one at a time. The inserts go
                // through ExecuteQuery, and its result is discarded.
                helper.ExecuteNonQuery("begin");
                // Values follow the column list in order. The condition pairs the statistic key
                // st_time_played with a threshold of 3600, which is 60 × 60 and matches the
                // one-hour description. isComplete starts as the text 'False', not a number.
                // REPLACE INTO is SQLite's INSERT OR REPLACE, so if id carries a unique
                // constraint, writing the same id a second time replaces that row instead of
                // raising an error.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_01', 'gametime', '喜欢就好', '玩这个游戏一个小时。', 'st_time_played>=3600', 'item01', 200, 'False')");
                // The gametime rows scale one statistic: 10800 = 3 × 3600 and 36000 = 10 × 3600,
                // which match three and ten hours. The reward_count of item01 rises 200, 500, 1000
                // across the three tiers.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_02', 'gametime', '身临其境', '玩这个游戏三个小时', 'st_time_played>=10800', 'item01', 500, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_03', 'gametime', '让人上瘾', '玩这个游戏十个个小时', 'st_time_played>=36000', 'item01', 1000, 'False')");
                // From this row on, every achievement rewards item02 with small counts. Only the
                // three gametime rows use item01, and both branches keep that split.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_04', '7days', '游戏爱好者', '连续游戏7天。', 'st_game_day>=7', 'item02', 10, 'False')");
                // Group ids are free text that mixes case and spaces ('Tutorial', 'medal',
                // 'Upgrade Time', 'Head Shot'). SQLite's default text comparison is
                // case-sensitive, so any query that filters on group_id must match these strings
                // exactly.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_05', 'Tutorial', '城市英雄', '普莱特·布莱克一号区域。', 'st_complete_region1>=5', 'item02', 10, 'False')");
                // The medal tiers read st_mission_complete at thresholds 10, 30, 50, 100 and 200,
                // with item02 counts of 2, 5, 5, 10 and 15. A count of 50 meets the first three
                // conditions, since each row compares the same statistic against its own bound.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_06', 'medal', '铜奖牌', '完成任务10次。', 'st_mission_complete>=10', 'item02', 2, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_07', 'medal', '银牌奖', '完成任务30次。', 'st_mission_complete>=30', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_08', 'medal', '金牌奖', '完成任务50次。', 'st_mission_complete>=50', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_09', 'medal', '最高奖章', '完成任务100次。', 'st_mission_complete>=100', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_10', 'medal', '困难重重', '完成任务200次。', 'st_mission_complete>=200', 'item02', 15, 'False')");
                // The level tiers step by 10 on st_current_level, from 10 to 50, with counts of 2,
                // 5, 5, 10 and 15. For example, a level of 30 meets >=10, >=20 and >=30, but not
                // >=40.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_11', 'level', '中士', '上升到10级。', 'st_current_level>=10', 'item02', 2, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_12', 'level', '军士长', '上升到20级。', 'st_current_level>=20', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_13', 'level', '队长', '上升到30级。', 'st_current_level>=30', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_14', 'level', '上校', '上升到40级。', 'st_current_level>=40', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_15', 'level', '将军', '上升到50级。', 'st_current_level>=50', 'item02', 15, 'False')");
                // The Shoot tiers use st_enemy_killed_total at 30, 100, 200, 500 and 1000, with
                // the same reward ladder as the medal and level groups: 2, 5, 5, 10, 15.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_16', 'Shoot', '射击狂', '杀死30个目标。', 'st_enemy_killed_total>=30', 'item02', 2, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_17', 'Shoot', '糖果射击', '杀死100个目标。', 'st_enemy_killed_total>=100', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_18', 'Shoot', '极限射击', '杀死200个目标。', 'st_enemy_killed_total>=200', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_19', 'Shoot', '狂热射击', '杀死500个目标。', 'st_enemy_killed_total>=500', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_20', 'Shoot', '射击传奇', '杀死1000个目标。', 'st_enemy_killed_total>=1000', 'item02', 15, 'False')");
                // The sniper tiers use st_sniper_owned at 2, 4 and 6, and the reward doubles at
                // each step: 5, 10, 20.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_21', 'sniper', '新手', '拥有2支狙击步枪。', 'st_sniper_owned>=2', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_22', 'sniper', '狙击迷', '拥有4支狙击步枪。', 'st_sniper_owned>=4', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_23', 'sniper', '收集者', '拥有6支狙击步枪。', 'st_sniper_owned>=6', 'item02', 20, 'False')");
                // All five Upgrade Time rows share one name, so only the id tells them apart.
                // Their thresholds on st_weapon_upgrade are 5, 20, 50, 100 and 300.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_24', 'Upgrade Time', '升级', '升级武器5次。', 'st_weapon_upgrade>=5', 'item02', 2, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_25', 'Upgrade Time', '升级', '升级武器20次。', 'st_weapon_upgrade>=20', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_26', 'Upgrade Time', '升级', '升级武器50次。', 'st_weapon_upgrade>=50', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_27', 'Upgrade Time', '升级', '升级武器100次。', 'st_weapon_upgrade>=100', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_28', 'Upgrade Time', '升级', '升级武器300次。', 'st_weapon_upgrade>=300', 'item02', 15, 'False')");
                // The Strongly Supports rows also share a name. Their thresholds on
                // st_powerup_purchase are 1, 10 and 50, with counts of 5, 10 and 20.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_29', 'Strongly Supports', '强烈支持', '购买一个电源。', 'st_powerup_purchase>=1', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_30', 'Strongly Supports', '强烈支持', '购买十个电源。', 'st_powerup_purchase>=10', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_31', 'Strongly Supports', '强烈支持', '购买五十个电源。', 'st_powerup_purchase>=50', 'item02', 20, 'False')");
                // The Head Shot rows share a name in this branch. Their thresholds on
                // st_headshot_total are 10, 50, 200, 500 and 1000, with counts of 5, 5, 5, 10 and
                // 15.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_32', 'Head Shot', '爆头', '十次爆头。', 'st_headshot_total>=10', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_33', 'Head Shot', '爆头', '五十次爆头。', 'st_headshot_total>=50', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_34', 'Head Shot', '爆头', '二百次爆头', 'st_headshot_total>=200', 'item02', 5, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_35', 'Head Shot', '爆头', '五百次爆头', 'st_headshot_total>=500', 'item02', 10, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_36', 'Head Shot', '爆头', '一千次爆头', 'st_headshot_total>=1000', 'item02', 15, 'False')");
                // Neither branch writes an AchievementInfo_37 row; the ids go from 36 straight to
                // 38. The 36 + 5 rows give the 41 that the seed writes, so code that walks ids as
                // a contiguous range will find that one id absent.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_38', 'VIP', 'VIP 1', '收集22个VIP经验成为VIP 1。', 'st_vippoint>=22', 'item02', 20, 'False')");
                // Every VIP tier pays 20 item02. The st_vippoint thresholds 22, 55, 120, 220 and
                // 700 are written out literally in both the condition and the description.
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_39', 'VIP', 'VIP 2', '收集55个VIP经验成为VIP 2。', 'st_vippoint>=55', 'item02', 20, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_40', 'VIP', 'VIP 3', '收集120个VIP经验成为VIP 3。', 'st_vippoint>=120', 'item02', 20, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_41', 'VIP', 'VIP 4', '收集220个VIP经验成为VIP 4。', 'st_vippoint>=220', 'item02', 20, 'False')");
                helper.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_42', 'VIP', 'VIP 5', '收集700个VIP经验成为VIP 5。', 'st_vippoint>=700', 'item02', 20, 'False')");
                // "end" is SQLite's synonym for COMMIT and closes the transaction opened before
                // the inserts. This branch writes nothing to DbInfo.
                helper.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || (int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion()))
            {
                // Reached when the achievement table already exists and either DbInfo is missing
                // or the value of its first row, parsed as an int, is below GetVersion(). The ||
                // short-circuits, so SelectAll<DbInfo> runs only when that table exists. For
                // example, a stored "3" and a GetVersion() of 4 give 3 < 4, so the refresh runs;
                // an equal or higher stored value skips all writes. int.Parse throws
                // FormatException on text that is not an integer.
                YxSqliteHelper helper2 = ((YxSqliteOrmHelper) sqliteHelper).sqliteHelper;
                // This branch uses the same transaction wrapping, so all 41 existence checks and
                // writes take place between one "begin" and one commit.
                helper2.ExecuteNonQuery("begin");
                // SELECT EXISTS returns the integer 0 or 1. The (long) cast unboxes the first
                // cell, so the provider must return it as Int64, or the cast throws. A result of 0
                // means the id is absent and the insert path runs; any other value takes the
                // update path.
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_01')").Rows[0][0]) == 0L)
                {
                    // The text written here for AchievementInfo_01 is the same Chinese name and
                    // description that the first-run seed uses. From AchievementInfo_02 on, this
                    // branch writes English names and descriptions, so after a refresh the table
                    // holds text in both languages.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_01', 'gametime', '喜欢就好', '玩这个游戏一个小时。', 'st_time_played>=3600', 'item01', 200, 'False')");
                }
                else
                {
                    // The UPDATE sets every column except isComplete, so an existing row keeps its
                    // completion flag while its definition is rewritten. Setting id to the same
                    // value the WHERE clause matched leaves the key unchanged.
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_01', group_id='gametime', name='喜欢就好', description='玩这个游戏一个小时。', condition='st_time_played>=3600', reward_id='item01', reward_count=200 WHERE id='AchievementInfo_01'");
                }
                // Each remaining id repeats the same check-then-write pair. The check and the
                // write are separate statements, and both run inside the transaction that is still
                // open.
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_02')").Rows[0][0]) == 0L)
                {
                    // The existence check has just returned 0, so this REPLACE acts as a plain
                    // insert. Like the first-run seed, it gives the new row isComplete 'False'.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_02', 'gametime', 'IMMERSIVE', 'Play the game for 3 hours.', 'st_time_played>=10800', 'item01', 500, 'False')");
                }
                else
                {
                    // The values mirror the insert on the other path column for column, minus
                    // isComplete. A change to one achievement's definition has to be made in three
                    // statements: the first-run insert, this insert and this update.
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_02', group_id='gametime', name='IMMERSIVE', description='Play the game for 3 hours.', condition='st_time_played>=10800', reward_id='item01', reward_count=500 WHERE id='AchievementInfo_02'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_03')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_03', 'gametime', 'ADDICTIVE', 'Play the game for 10 hours.', 'st_time_played>=36000', 'item01', 1000, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_03', group_id='gametime', name='ADDICTIVE', description='Play the game for 10 hours.', condition='st_time_played>=36000', reward_id='item01', reward_count=1000 WHERE id='AchievementInfo_03'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_04')").Rows[0][0]) == 0L)
                {
                    // The 7days row keys on st_game_day>=7 and pays 10 item02. It has the same
                    // condition and count as its first-run counterpart; only the display text
                    // differs.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_04', '7days', 'GAME LOVER', 'Play the game continuously for 7 days.', 'st_game_day>=7', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_04', group_id='7days', name='GAME LOVER', description='Play the game continuously for 7 days.', condition='st_game_day>=7', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_04'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_05')").Rows[0][0]) == 0L)
                {
                    // The Tutorial row uses the statistic st_complete_region1 with a threshold of
                    // 5 and pays 10 item02, the same as at first run.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_05', 'Tutorial', 'CITY HERO', 'Complete Black OPS in Region 1.', 'st_complete_region1>=5', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_05', group_id='Tutorial', name='CITY HERO', description='Complete Black OPS in Region 1.', condition='st_complete_region1>=5', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_05'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_06')").Rows[0][0]) == 0L)
                {
                    // The medal refresh keeps the first-run thresholds and counts (10/2, 30/5,
                    // 50/5, 100/10, 200/15), so refreshing changes only the display text of these
                    // rows.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_06', 'medal', 'BRASS MEDAL', 'Complete mission for 10 times.', 'st_mission_complete>=10', 'item02', 2, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_06', group_id='medal', name='BRASS MEDAL', description='Complete mission for 10 times.', condition='st_mission_complete>=10', reward_id='item02', reward_count=2 WHERE id='AchievementInfo_06'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_07')").Rows[0][0]) == 0L)
                {
                    // The silver tier needs 30 completed missions and pays 5, the same count as
                    // the gold tier that follows. A change to one tier's reward must be made on
                    // both paths to stay consistent.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_07', 'medal', 'SILVER MEDAL', 'Complete mission for 30 times.', 'st_mission_complete>=30', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_07', group_id='medal', name='SILVER MEDAL', description='Complete mission for 30 times.', condition='st_mission_complete>=30', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_07'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_08')").Rows[0][0]) == 0L)
                {
                    // The gold tier threshold is 50. A st_mission_complete value of 50 meets this
                    // row and both tiers below it, because every condition uses >=.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_08', 'medal', 'GOLD MEDAL', 'Complete mission for 50 times.', 'st_mission_complete>=50', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_08', group_id='medal', name='GOLD MEDAL', description='Complete mission for 50 times.', condition='st_mission_complete>=50', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_08'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_09')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_09', 'medal', 'SUPREME MEDAL', 'Complete mission for 100 times.', 'st_mission_complete>=100', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_09', group_id='medal', name='SUPREME MEDAL', description='Complete mission for 100 times.', condition='st_mission_complete>=100', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_09'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_10')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_10', 'medal', 'AGAINST ALL ODDS', 'Complete mission for 200 times.', 'st_mission_complete>=200', 'item02', 15, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_10', group_id='medal', name='AGAINST ALL ODDS', description='Complete mission for 200 times.', condition='st_mission_complete>=200', reward_id='item02', reward_count=15 WHERE id='AchievementInfo_10'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_11')").Rows[0][0]) == 0L)
                {
                    // The level refresh keeps thresholds 10 to 50 in steps of 10 and the reward
                    // ladder 2, 5, 5, 10, 15 from the first run.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_11', 'level', 'SERGEANT', 'Rising Up to level 10.', 'st_current_level>=10', 'item02', 2, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_11', group_id='level', name='SERGEANT', description='Rising Up to level 10.', condition='st_current_level>=10', reward_id='item02', reward_count=2 WHERE id='AchievementInfo_11'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_12')").Rows[0][0]) == 0L)
                {
                    // The name 'MASTER SERGEANT ' ends with a space, and both the insert and the
                    // update store it that way. A lookup by name must include the trailing space
                    // to match.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_12', 'level', 'MASTER SERGEANT ', 'Rising Up to level 20.', 'st_current_level>=20', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_12', group_id='level', name='MASTER SERGEANT ', description='Rising Up to level 20.', condition='st_current_level>=20', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_12'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_13')").Rows[0][0]) == 0L)
                {
                    // The CAPTAIN tier triggers at st_current_level>=30. Its count of 5 equals the
                    // tier below, so rewards do not rise at every step.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_13', 'level', 'CAPTAIN', 'Rising Up to level 30.', 'st_current_level>=30', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_13', group_id='level', name='CAPTAIN', description='Rising Up to level 30.', condition='st_current_level>=30', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_13'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_14')").Rows[0][0]) == 0L)
                {
                    // The COLONEL tier is the first level reward of 10. Only the GENERAL tier pays
                    // more.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_14', 'level', 'COLONEL', 'Rising Up to level 40.', 'st_current_level>=40', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_14', group_id='level', name='COLONEL', description='Rising Up to level 40.', condition='st_current_level>=40', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_14'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_15')").Rows[0][0]) == 0L)
                {
                    // 'GENERAL ' is also stored with a trailing space, identically on both paths,
                    // so the two paths never leave different strings for the same id.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_15', 'level', 'GENERAL ', 'Rising Up to level 50.', 'st_current_level>=50', 'item02', 15, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_15', group_id='level', name='GENERAL ', description='Rising Up to level 50.', condition='st_current_level>=50', reward_id='item02', reward_count=15 WHERE id='AchievementInfo_15'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_16')").Rows[0][0]) == 0L)
                {
                    // The Shoot refresh keeps kill thresholds 30, 100, 200, 500 and 1000 on
                    // st_enemy_killed_total, with the same counts as at first run.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_16', 'Shoot', 'SHOOTING MANIA', 'Killed 30 targets.', 'st_enemy_killed_total>=30', 'item02', 2, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_16', group_id='Shoot', name='SHOOTING MANIA', description='Killed 30 targets.', condition='st_enemy_killed_total>=30', reward_id='item02', reward_count=2 WHERE id='AchievementInfo_16'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_17')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_17', 'Shoot', 'SHOOTING FEVER', 'Killed 100 targets.', 'st_enemy_killed_total>=100', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_17', group_id='Shoot', name='SHOOTING FEVER', description='Killed 100 targets.', condition='st_enemy_killed_total>=100', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_17'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_18')").Rows[0][0]) == 0L)
                {
                    // SHOOTING EXTREME, at 200 kills, pays 5, the same as the 100-kill tier before
                    // it.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_18', 'Shoot', 'SHOOTING EXTREME', 'Killed 200 targets.', 'st_enemy_killed_total>=200', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_18', group_id='Shoot', name='SHOOTING EXTREME', description='Killed 200 targets.', condition='st_enemy_killed_total>=200', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_18'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_19')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_19', 'Shoot', 'SHOOTING CRAZE', 'Killed 500 targets.', 'st_enemy_killed_total>=500', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_19', group_id='Shoot', name='SHOOTING CRAZE', description='Killed 500 targets.', condition='st_enemy_killed_total>=500', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_19'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_20')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_20', 'Shoot', 'SHOOTING LEGENDS', 'Killed 1000 targets.', 'st_enemy_killed_total>=1000', 'item02', 15, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_20', group_id='Shoot', name='SHOOTING LEGENDS', description='Killed 1000 targets.', condition='st_enemy_killed_total>=1000', reward_id='item02', reward_count=15 WHERE id='AchievementInfo_20'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_21')").Rows[0][0]) == 0L)
                {
                    // The sniper rows store their description with a space before the final period
                    // ('Owned 2 Sniper Rifles .'), and the update repeats it exactly, so the
                    // stored text does not depend on which path ran.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_21', 'sniper', 'SNIPER NOVICE', 'Owned 2 Sniper Rifles .', 'st_sniper_owned>=2', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_21', group_id='sniper', name='SNIPER NOVICE', description='Owned 2 Sniper Rifles .', condition='st_sniper_owned>=2', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_21'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_22')").Rows[0][0]) == 0L)
                {
                    // The 4-rifle tier pays 10. It sits between the 2-rifle (5) and 6-rifle (20)
                    // tiers, so rewards double at each step.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_22', 'sniper', 'SNIPER FANS', 'Owned 4 Sniper Rifles .', 'st_sniper_owned>=4', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_22', group_id='sniper', name='SNIPER FANS', description='Owned 4 Sniper Rifles .', condition='st_sniper_owned>=4', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_22'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_23')").Rows[0][0]) == 0L)
                {
                    // The name 'SNIPER COLLECTER' is written identically on both paths. Anything
                    // that compares names must use this exact spelling.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_23', 'sniper', 'SNIPER COLLECTER', 'Owned 6 Sniper Rifles .', 'st_sniper_owned>=6', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_23', group_id='sniper', name='SNIPER COLLECTER', description='Owned 6 Sniper Rifles .', condition='st_sniper_owned>=6', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_23'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_24')").Rows[0][0]) == 0L)
                {
                    // The first Upgrade Time row uses the singular 'time' in its description,
                    // while the later rows say 'times'. All five rows share the name 'UPGRADE
                    // TIME', so the id alone identifies each tier.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_24', 'Upgrade Time', 'UPGRADE TIME', 'Upgrade Weapon 5 time.', 'st_weapon_upgrade>=5', 'item02', 2, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_24', group_id='Upgrade Time', name='UPGRADE TIME', description='Upgrade Weapon 5 time.', condition='st_weapon_upgrade>=5', reward_id='item02', reward_count=2 WHERE id='AchievementInfo_24'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_25')").Rows[0][0]) == 0L)
                {
                    // The 20-upgrade tier pays 5. The counts across the group run 2, 5, 5, 10, 15,
                    // the same ladder as the medal and level groups.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_25', 'Upgrade Time', 'UPGRADE TIME', 'Upgrade Weapon 20 times.', 'st_weapon_upgrade>=20', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_25', group_id='Upgrade Time', name='UPGRADE TIME', description='Upgrade Weapon 20 times.', condition='st_weapon_upgrade>=20', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_25'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_26')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_26', 'Upgrade Time', 'UPGRADE TIME', 'Upgrade Weapon 50 times.', 'st_weapon_upgrade>=50', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_26', group_id='Upgrade Time', name='UPGRADE TIME', description='Upgrade Weapon 50 times.', condition='st_weapon_upgrade>=50', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_26'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_27')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_27', 'Upgrade Time', 'UPGRADE TIME', 'Upgrade Weapon 100 times.', 'st_weapon_upgrade>=100', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_27', group_id='Upgrade Time', name='UPGRADE TIME', description='Upgrade Weapon 100 times.', condition='st_weapon_upgrade>=100', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_27'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_28')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_28', 'Upgrade Time', 'UPGRADE TIME', 'Upgrade Weapon 300 times.', 'st_weapon_upgrade>=300', 'item02', 15, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_28', group_id='Upgrade Time', name='UPGRADE TIME', description='Upgrade Weapon 300 times.', condition='st_weapon_upgrade>=300', reward_id='item02', reward_count=15 WHERE id='AchievementInfo_28'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_29')").Rows[0][0]) == 0L)
                {
                    // The Strongly Supports refresh keeps thresholds 1, 10 and 50 on
                    // st_powerup_purchase, with counts of 5, 10 and 20, as at first run.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_29', 'Strongly Supports', 'STRONGLY SUPPORTS', 'Purchase 1 power-up.', 'st_powerup_purchase>=1', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_29', group_id='Strongly Supports', name='STRONGLY SUPPORTS', description='Purchase 1 power-up.', condition='st_powerup_purchase>=1', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_29'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_30')").Rows[0][0]) == 0L)
                {
                    // A st_powerup_purchase of exactly 10 meets both this row and the 1-purchase
                    // row, since both conditions use >= on the same statistic.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_30', 'Strongly Supports', 'STRONGLY SUPPORTS', 'Purchase 10 power-ups.', 'st_powerup_purchase>=10', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_30', group_id='Strongly Supports', name='STRONGLY SUPPORTS', description='Purchase 10 power-ups.', condition='st_powerup_purchase>=10', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_30'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_31')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_31', 'Strongly Supports', 'STRONGLY SUPPORTS', 'Purchase 50 power-ups.', 'st_powerup_purchase>=50', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_31', group_id='Strongly Supports', name='STRONGLY SUPPORTS', description='Purchase 50 power-ups.', condition='st_powerup_purchase>=50', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_31'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_32')").Rows[0][0]) == 0L)
                {
                    // In this branch the Head Shot rows get distinct names (CHAIN, JUMBO, SUPER,
                    // GRAND, ELITE), while their first-run counterparts share a single name. The
                    // thresholds on st_headshot_total stay 10, 50, 200, 500 and 1000.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_32', 'Head Shot', 'CHAIN HEADSHOT', 'Get 10 headshots.', 'st_headshot_total>=10', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_32', group_id='Head Shot', name='CHAIN HEADSHOT', description='Get 10 headshots.', condition='st_headshot_total>=10', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_32'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_33')").Rows[0][0]) == 0L)
                {
                    // This description has no final period ('Get 50 headshots'), unlike its
                    // neighbours, and the update writes it the same way.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_33', 'Head Shot', 'JUMBO HEADSHOT', 'Get 50 headshots', 'st_headshot_total>=50', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_33', group_id='Head Shot', name='JUMBO HEADSHOT', description='Get 50 headshots', condition='st_headshot_total>=50', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_33'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_34')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_34', 'Head Shot', 'SUPER HEADSHOT', 'Get 200 headshots.', 'st_headshot_total>=200', 'item02', 5, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_34', group_id='Head Shot', name='SUPER HEADSHOT', description='Get 200 headshots.', condition='st_headshot_total>=200', reward_id='item02', reward_count=5 WHERE id='AchievementInfo_34'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_35')").Rows[0][0]) == 0L)
                {
                    // The 500-headshot tier pays 10 and the 1000-headshot tier pays 15, the top of
                    // the group's ladder.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_35', 'Head Shot', 'GRAND HEADSHOT', 'Get 500 headshots.', 'st_headshot_total>=500', 'item02', 10, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_35', group_id='Head Shot', name='GRAND HEADSHOT', description='Get 500 headshots.', condition='st_headshot_total>=500', reward_id='item02', reward_count=10 WHERE id='AchievementInfo_35'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_36')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_36', 'Head Shot', 'ELITE HEADSHOT', 'Get 1000 headshots.', 'st_headshot_total>=1000', 'item02', 15, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_36', group_id='Head Shot', name='ELITE HEADSHOT', description='Get 1000 headshots.', condition='st_headshot_total>=1000', reward_id='item02', reward_count=15 WHERE id='AchievementInfo_36'");
                }
                // After AchievementInfo_36 the checks resume at AchievementInfo_38, the same
                // numbering as the first-run seed, so the refresh never creates or touches an
                // AchievementInfo_37 row.
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_38')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_38', 'VIP', 'VIP 1', 'Collect 22 VIP EXP to become VIP 1.', 'st_vippoint>=22', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_38', group_id='VIP', name='VIP 1', description='Collect 22 VIP EXP to become VIP 1.', condition='st_vippoint>=22', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_38'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_39')").Rows[0][0]) == 0L)
                {
                    // The VIP refresh keeps thresholds 22, 55, 120, 220 and 700 on st_vippoint,
                    // each paying 20 item02. The numbers in each description repeat the
                    // condition's bound.
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_39', 'VIP', 'VIP 2', 'Collect 55 VIP EXP to become VIP 2.', 'st_vippoint>=55', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_39', group_id='VIP', name='VIP 2', description='Collect 55 VIP EXP to become VIP 2.', condition='st_vippoint>=55', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_39'");
                }
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_40')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_40', 'VIP', 'VIP 3', 'Collect 120 VIP EXP to become VIP 3.', 'st_vippoint>=120', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_40', group_id='VIP', name='VIP 3', description='Collect 120 VIP EXP to become VIP 3.', condition='st_vippoint>=120', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_40'");
                }
                // The step from VIP 4 (220) to VIP 5 (700) is the largest gap in the group, 480
                // points, compared with 100 points between VIP 3 and VIP 4.
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_41')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_41', 'VIP', 'VIP 4', 'Collect 220 VIP EXP to become VIP 4.', 'st_vippoint>=220', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_41', group_id='VIP', name='VIP 4', description='Collect 220 VIP EXP to become VIP 4.', condition='st_vippoint>=220', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_41'");
                }
                // AchievementInfo_42 is the last id checked. Adding a new achievement needs a new
                // check-then-write pair here and a matching insert in the first-run branch.
                if (((long) helper2.ExecuteQuery("SELECT EXISTS(SELECT * FROM AchievementInfo WHERE id='AchievementInfo_42')").Rows[0][0]) == 0L)
                {
                    helper2.ExecuteQuery("REPLACE INTO AchievementInfo(id, group_id, name, description, condition, reward_id, reward_count, isComplete) VALUES ('AchievementInfo_42', 'VIP', 'VIP 5', 'Collect 700 VIP EXP to become VIP 5.', 'st_vippoint>=700', 'item02', 20, 'False')");
                }
                else
                {
                    helper2.ExecuteQuery("UPDATE AchievementInfo SET id='AchievementInfo_42', group_id='VIP', name='VIP 5', description='Collect 700 VIP EXP to become VIP 5.', condition='st_vippoint>=700', reward_id='item02', reward_count=20 WHERE id='AchievementInfo_42'");
                }
                // This commit ends the refresh. Nothing in this method writes DbInfo, so with the
                // same stored value and the same GetVersion() result, a later call takes this
                // branch again. Each rerun rewrites the definitions but leaves isComplete
                // untouched on rows that already exist.
                helper2.ExecuteNonQuery("end");
            }
        }
    }
}
