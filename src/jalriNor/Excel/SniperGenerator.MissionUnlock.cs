/*
 * Seeds and refreshes the MissionUnlock table of the sniper config database, one row per mission
 * type with a comma-separated list of unlocking missions and a lock text. GenerateMissionUnlock
 * takes one of three paths. When the table is missing, it creates it and inserts five rows. When
 * the table exists but DbInfo is missing or its stored version is below GetVersion(), it inserts
 * or updates those same five rows. Otherwise it changes nothing. Both writing paths drop from the
 * IOrm interface to the raw helper inside YxSqliteOrmHelper and wrap their statements in a
 * begin/end transaction.
 */
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    /// <summary>
    /// 生成狙击策划配表
    /// </summary>
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// 解锁子任务生成器
        /// </summary>
        /// <param name="sqliteHelper"></param>
        public void GenerateMissionUnlock(IOrm sqliteHelper)
        {
            // A freshly created table is seeded here, and the version check in the else branch is
            // skipped.
            if (!sqliteHelper.IsTableExist<MissionUnlock>())
            {
                sqliteHelper.CreateTable<MissionUnlock>();
                // The explicit cast throws InvalidCastException for any other IOrm implementation;
                // the raw helper is what runs the hand-written SQL below.
                var h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // In SQLite END is an alias for COMMIT, so the five inserts commit together as one
                // transaction.
                h.ExecuteNonQuery("begin");
                h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('bop', 'MissionInfo_add04,MissionInfo_itemtutorial_02', 'BOPS')");
                h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('assault', 'MissionInfo_12,MissionInfo_06,MissionInfo_05', 'ASSAULT')");
                h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('pistol', 'MissionInfo_itemtutorial_03,MissionInfo_06,MissionInfo_10', 'PISTOL')");
                h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('daily', 'MissionInfo_05,MissionInfo_11,MissionInfo_add03', 'DAILY')");
                // The lock text seeded here for MissionGroup_02 differs from the text the upgrade
                // branch writes for the same row.
                h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('MissionGroup_02', 'MissionInfo_34', '解锁\n01区域的5个黑色行动。')");
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // The || short-circuits, so int.Parse on the first DbInfo row's value runs only
                // when DbInfo exists. For example, a stored "3" with GetVersion() returning 4
                // reaches this branch, while "4" against 4 leaves the table untouched.
                var h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                // EXISTS yields 0 or 1, and the unboxing cast requires the cell to hold a long. A
                // missing row is inserted and an existing one has all three columns overwritten,
                // so the type ends with these values either way.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionUnlock WHERE mission_type='bop')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('bop', 'MissionInfo_add04,MissionInfo_itemtutorial_02', 'BOPS')");
                }
                else
                {
                    h.ExecuteQuery(@"UPDATE MissionUnlock SET mission_type='bop', unlock_condition='MissionInfo_add04,MissionInfo_itemtutorial_02', lock_describe='BOPS' WHERE mission_type='bop'");
                }

                // Each mission type gets its own existence check, because one type can be missing
                // while the others are present.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionUnlock WHERE mission_type='assault')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('assault', 'MissionInfo_12,MissionInfo_06,MissionInfo_05', 'ASSAULT')");
                }
                else
                {
                    h.ExecuteQuery(@"UPDATE MissionUnlock SET mission_type='assault', unlock_condition='MissionInfo_12,MissionInfo_06,MissionInfo_05', lock_describe='ASSAULT' WHERE mission_type='assault'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionUnlock WHERE mission_type='pistol')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('pistol', 'MissionInfo_itemtutorial_03,MissionInfo_06,MissionInfo_10', 'PISTOL')");
                }
                else
                {
                    h.ExecuteQuery(@"UPDATE MissionUnlock SET mission_type='pistol', unlock_condition='MissionInfo_itemtutorial_03,MissionInfo_06,MissionInfo_10', lock_describe='PISTOL' WHERE mission_type='pistol'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionUnlock WHERE mission_type='daily')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('daily', 'MissionInfo_05,MissionInfo_11,MissionInfo_add03', 'DAILY')");
                }
                else
                {
                    h.ExecuteQuery(@"UPDATE MissionUnlock SET mission_type='daily', unlock_condition='MissionInfo_05,MissionInfo_11,MissionInfo_add03', lock_describe='DAILY' WHERE mission_type='daily'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionUnlock WHERE mission_type='MissionGroup_02')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery(@"REPLACE INTO MissionUnlock(mission_type, unlock_condition, lock_describe) VALUES ('MissionGroup_02', 'MissionInfo_34', 'TO UNLOCK\nComplete 5 BLACK OPS in REGION 01.')");
                }
                else
                {
                    h.ExecuteQuery(@"UPDATE MissionUnlock SET mission_type='MissionGroup_02', unlock_condition='MissionInfo_34', lock_describe='TO UNLOCK\nComplete 5 BLACK OPS in REGION 01.' WHERE mission_type='MissionGroup_02'");
                }

                // Commits every insert and update of this branch together; the method writes
                // nothing to DbInfo.
                h.ExecuteNonQuery("end");
            }
        }
    }
}
