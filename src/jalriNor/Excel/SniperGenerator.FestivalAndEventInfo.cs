/*
 * Seeds two content tables, FestivalInfo and EventInfo, with fixed rows through raw SQL, and each
 * method picks one of two paths. If its table is missing, it creates the table through the ORM and
 * inserts every row. If the table exists, it rewrites the rows only when the DbInfo table is
 * absent or its stored version is below GetVersion(): missing rows are inserted and present rows
 * are updated. Both methods go from the IOrm interface down to the underlying YxSqliteHelper to
 * run SQL, and wrap their writes in a begin/end transaction. The tables are linked only by text:
 * each festival's event_ids names EventInfo IDs, and each event names MissionInfo and WeaponInfo
 * rows not written here.
 */
using cs = jalriNor.Datas.Sqlites.Orm;
using UnityEngine;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : cs.Generator
    {
        /// <summary>
        /// Writes the two FestivalInfo rows, FestivalInfo_01 and FestivalInfo_02. A table that
        /// already exists at the current data version is left untouched.
        /// </summary>
        public void GenerateFestivalInfo(jalriNor.Datas.Sqlites.Orm.IOrm sqliteHelper)
        {
            // The table check chooses between a full fill of a new table and the version-gated
            // refresh below.
            if (!sqliteHelper.IsTableExist<FestivalInfo>())
            {
                // The ORM builds the table from the FestivalInfo type, so the column names used in
                // the SQL below must match that type's columns.
                sqliteHelper.CreateTable<FestivalInfo>();
                // Raw SQL needs the concrete helper, so the IOrm passed in must be a
                // YxSqliteOrmHelper; any other implementation makes this cast throw
                // InvalidCastException.
                cs.YxSqliteOrmHelper ormHelper = (cs.YxSqliteOrmHelper)sqliteHelper;
                Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ormHelper.sqliteHelper;
                // SQLite BEGIN opens a transaction that the END below commits, so both rows are
                // written in one commit.
                helper.ExecuteNonQuery("begin");
                // The table was just created and is empty, so REPLACE INTO acts as a plain insert
                // here. The event_ids list is comma separated without spaces and names the
                // EventInfo rows that GenerateEventInfo writes.
                helper.ExecuteQuery("REPLACE INTO FestivalInfo(ID, name, description, icon1, icon2, event_ids, package_ids) VALUES ('FestivalInfo_01', 'EASTER', '[be47fb]EASTER SPECIAL EVENTS[-]', 'UI/2_all_02.im_easter_01', 'UI/2_all_02.im_easter_02', 'EventInfo_01,EventInfo_02', 'Easter_01')");
                // Same row shape as above, but this festival lists four events, EventInfo_03 to
                // EventInfo_06, against two for the first. These values are repeated in the
                // refresh branch, so any edit must be made in both places.
                helper.ExecuteQuery("REPLACE INTO FestivalInfo(ID, name, description, icon1, icon2, event_ids, package_ids) VALUES ('FestivalInfo_02', 'WORLD CUP', '[decf9d]SOCCER 2018[-]', 'UI/worldcup.im_mission_worldcup', 'UI/worldcup.im_worldcup', 'EventInfo_03,EventInfo_04,EventInfo_05,EventInfo_06', 'Soccer_01')");
                // END commits the transaction opened by BEGIN.
                helper.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Reached only when the table already exists and either DbInfo is missing or the
                // integer in its first row's value is below GetVersion(). For example, a stored
                // "3" with GetVersion() returning 4 gives 3 < 4 and refreshes, while a stored "4"
                // skips all writes. The DbInfo check comes first, so SelectAll is never called
                // when that table is absent.
                cs.YxSqliteOrmHelper ormHelper = (cs.YxSqliteOrmHelper)sqliteHelper;
                Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ormHelper.sqliteHelper;
                // The existence checks and the writes all run inside one transaction, committed by
                // END.
                helper.ExecuteNonQuery("begin");
                // SELECT EXISTS returns one row holding a single integer, 1 or 0. The cell is
                // unboxed straight to long, so the helper must return SQLite integers as Int64 or
                // the cast throws. A 0 takes the insert path; otherwise the UPDATE rewrites every
                // column, setting ID to its own value so the key does not change.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM FestivalInfo WHERE ID='FestivalInfo_01')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO FestivalInfo(ID, name, description, icon1, icon2, event_ids, package_ids) VALUES ('FestivalInfo_01', 'EASTER', '[be47fb]EASTER SPECIAL EVENTS[-]', 'UI/2_all_02.im_easter_01', 'UI/2_all_02.im_easter_02', 'EventInfo_01,EventInfo_02', 'Easter_01')");
                else
                    helper.ExecuteQuery(@"UPDATE FestivalInfo SET ID='FestivalInfo_01', name='EASTER', description='[be47fb]EASTER SPECIAL EVENTS[-]', icon1='UI/2_all_02.im_easter_01', icon2='UI/2_all_02.im_easter_02', event_ids='EventInfo_01,EventInfo_02', package_ids='Easter_01' WHERE ID='FestivalInfo_01'");
                // Same insert-or-update step for the second festival. The two rows are checked
                // independently, so one may be inserted while the other is updated.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM FestivalInfo WHERE ID='FestivalInfo_02')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO FestivalInfo(ID, name, description, icon1, icon2, event_ids, package_ids) VALUES ('FestivalInfo_02', 'WORLD CUP', '[decf9d]SOCCER 2018[-]', 'UI/worldcup.im_mission_worldcup', 'UI/worldcup.im_worldcup', 'EventInfo_03,EventInfo_04,EventInfo_05,EventInfo_06', 'Soccer_01')");
                else
                    helper.ExecuteQuery(@"UPDATE FestivalInfo SET ID='FestivalInfo_02', name='WORLD CUP', description='[decf9d]SOCCER 2018[-]', icon1='UI/worldcup.im_mission_worldcup', icon2='UI/worldcup.im_worldcup', event_ids='EventInfo_03,EventInfo_04,EventInfo_05,EventInfo_06', package_ids='Soccer_01' WHERE ID='FestivalInfo_02'");
                // Commits both festival writes together.
                helper.ExecuteNonQuery("end");
            }
        }

        /// <summary>
        /// Writes the six EventInfo rows: two listed by the first festival and four by the second.
        /// It uses the same create-or-refresh logic as GenerateFestivalInfo, plus a column upgrade
        /// for older tables.
        /// </summary>
        public void GenerateEventInfo(jalriNor.Datas.Sqlites.Orm.IOrm sqliteHelper)
        {
            // A missing table takes the full-insert path; an existing one falls to the version
            // gate below.
            if (!sqliteHelper.IsTableExist<EventInfo>())
            {
                // Built from the EventInfo type, so the new table already has event_group and
                // needs no ALTER step.
                sqliteHelper.CreateTable<EventInfo>();
                // Same cast requirement as in GenerateFestivalInfo: only a YxSqliteOrmHelper gives
                // access to raw SQL.
                cs.YxSqliteOrmHelper ormHelper = (cs.YxSqliteOrmHelper)sqliteHelper;
                Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ormHelper.sqliteHelper;
                // One transaction covers all six inserts.
                helper.ExecuteNonQuery("begin");
                // Each row holds display text with bracketed markup tags, an icon path, event_type
                // 1, a group label, the mission IDs in event_params, a start time stored as text,
                // a time value, a condition string and a reward. The condition pairs a stat name
                // with a threshold, here >=25; reward_id names a WeaponInfo row and reward_count
                // grants one.
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_01', 'Easter 01  ', 'Complete all [ffff00]25 MISSIONS[-] to get the new easter pistol for free.\n[ffff00]REWARD: PISTOL  MAX RATE:230[-]', 'UI/2_all_02.pack_easter01', 1, '', 'MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', '3/27/2018 12:00:00 AM', 192, 'st_easter_event1_complete>=25', 'WeaponInfo_19', 1)");
                // Second event of the first festival. It reuses the same three mission IDs and
                // time value, with a threshold of 30 and a different weapon.
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_02', 'Easter 02  ', 'Complete all [ffff00]30 MISSIONS[-] to get the new easter sniper rifle for free.\n[ffff00]REWARD: SNIPER  MAX RATE:315[-]', 'UI/2_all_02.pack_easter02', 1, '', 'MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', '4/4/2018 12:00:00 AM', 192, 'st_easter_event2_complete>=30', 'WeaponInfo_17', 1)");

                // Events 03 to 06 make up the second festival's list. Their event_group is 'GROUP
                // MATCH' for the first two and 'FINAL' for the last two, whereas the first
                // festival's rows store an empty string.
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_03', '[decf9d]1st Group[-]', '[b09847]Complete all [-][fdf3cf]20 MISSIONS[-] [b09847]to get the GER 2018 for free.[-]\n[fdf3cf]PISTOL: GER 2018  MAX RATE: 143[-]', 'UI/worldcup.im_wc_1', 1, 'GROUP MATCH', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/13/2018 12:00:00 AM', 216, 'st_soccer_event1_complete>=20', 'WeaponInfo_26', 1)");
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_04', '[decf9d]2nd Group[-]', '[b09847]Complete all [-][fdf3cf]25 MISSIONS[-][b09847] to get the BRA 2018 for free.[-]\n[fdf3cf]SNIPER: BRA 2018  MAX RATE: 221[-]', 'UI/worldcup.im_wc_2', 1, 'GROUP MATCH', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/22/2018 12:00:00 AM', 168, 'st_soccer_event2_complete>=20', 'WeaponInfo_23', 1)");
                // All four share the mission list MissionInfo_Soccer_01 to _03 and differ in text,
                // icon, group, start time, time value, threshold and reward.
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_05', '[decf9d]Semi-Final[-]', '[b09847]Complete all [-][fdf3cf]25 MISSIONS[-] [b09847]to get the AGR 2018 for free.[-]\n[fdf3cf]ASSAULT: AGR 2018  MAX RATE: 219[-]', 'UI/worldcup.im_wc_3', 1, 'FINAL', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/29/2018 12:00:00 AM', 168, 'st_soccer_event3_complete>=25', 'WeaponInfo_25', 1)");
                helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_06', '[decf9d]Final[-]', '[b09847]Complete all [-][fdf3cf]30 MISSIONS[-] [b09847]to get the WORLD CUP for free.[-]\n[fdf3cf]SNIPER: WORLD CUP  MAX RATE: 275[-]', 'UI/worldcup.im_wc_4', 1, 'FINAL', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '7/6/2018 12:00:00 AM', 240, 'st_soccer_event4_complete>=30', 'WeaponInfo_24', 1)");

                // Commits all six rows at once.
                helper.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same gate as in GenerateFestivalInfo: this branch runs when DbInfo is missing or
                // its stored version is below GetVersion(); otherwise nothing is written.
                cs.YxSqliteOrmHelper ormHelper = (cs.YxSqliteOrmHelper)sqliteHelper;
                Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ormHelper.sqliteHelper;

                // Tables created before event_group existed lack that column, and every INSERT and
                // UPDATE below names it, so the column must be added first or those statements
                // fail. The ALTER runs before BEGIN, outside the transaction.
                if (!helper.IsColumnExist("EventInfo", "event_group"))
                {
                    // SQLite adds the column with NULL in existing rows; the statements below then
                    // fill it for the six known IDs.
                    helper.ExecuteQuery("ALTER TABLE EventInfo ADD COLUMN event_group TEXT");
                }
                // Opens the transaction for the six insert-or-update steps.
                helper.ExecuteNonQuery("begin");
                // Same EXISTS check as for festivals: 0 inserts the full row, and 1 overwrites all
                // twelve columns in place, so any other values stored in these rows are replaced
                // whenever the version rises.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_01')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_01', 'Easter 01  ', 'Complete all [ffff00]25 MISSIONS[-] to get the new easter pistol for free.\n[ffff00]REWARD: PISTOL  MAX RATE:230[-]', 'UI/2_all_02.pack_easter01', 1, '', 'MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', '3/27/2018 12:00:00 AM', 192, 'st_easter_event1_complete>=25', 'WeaponInfo_19', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_01', name='Easter 01  ', description='Complete all [ffff00]25 MISSIONS[-] to get the new easter pistol for free.\n[ffff00]REWARD: PISTOL  MAX RATE:230[-]', icon='UI/2_all_02.pack_easter01', event_type=1, event_group='', event_params='MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', time_start='3/27/2018 12:00:00 AM', time=192, condition='st_easter_event1_complete>=25', reward_id='WeaponInfo_19', reward_count=1 WHERE ID='EventInfo_01'");
                // Each ID is checked on its own, so a table holding only some of the six rows ends
                // up with all of them.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_02')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_02', 'Easter 02  ', 'Complete all [ffff00]30 MISSIONS[-] to get the new easter sniper rifle for free.\n[ffff00]REWARD: SNIPER  MAX RATE:315[-]', 'UI/2_all_02.pack_easter02', 1, '', 'MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', '4/4/2018 12:00:00 AM', 192, 'st_easter_event2_complete>=30', 'WeaponInfo_17', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_02', name='Easter 02  ', description='Complete all [ffff00]30 MISSIONS[-] to get the new easter sniper rifle for free.\n[ffff00]REWARD: SNIPER  MAX RATE:315[-]', icon='UI/2_all_02.pack_easter02', event_type=1, event_group='', event_params='MissionInfo_Easter_01,MissionInfo_Easter_02,MissionInfo_Easter_03', time_start='4/4/2018 12:00:00 AM', time=192, condition='st_easter_event2_complete>=30', reward_id='WeaponInfo_17', reward_count=1 WHERE ID='EventInfo_02'");
                // From here on, the UPDATEs also set event_group to a label instead of the empty
                // string used by the first two rows.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_03')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_03', '[decf9d]1st Group[-]', '[b09847]Complete all [-][fdf3cf]20 MISSIONS[-] [b09847]to get the GER 2018 for free.[-]\n[fdf3cf]PISTOL: GER 2018  MAX RATE: 143[-]', 'UI/worldcup.im_wc_1', 1, 'GROUP MATCH', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/13/2018 12:00:00 AM', 216, 'st_soccer_event1_complete>=20', 'WeaponInfo_26', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_03', name='[decf9d]1st Group[-]', description='[b09847]Complete all [-][fdf3cf]20 MISSIONS[-] [b09847]to get the GER 2018 for free.[-]\n[fdf3cf]PISTOL: GER 2018  MAX RATE: 143[-]', icon='UI/worldcup.im_wc_1', event_type=1, event_group='GROUP MATCH', event_params='MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', time_start='6/13/2018 12:00:00 AM', time=216, condition='st_soccer_event1_complete>=20', reward_id='WeaponInfo_26', reward_count=1 WHERE ID='EventInfo_03'");
                // The values here must stay identical to the EventInfo_04 insert in the create
                // branch, since either path can fill the table.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_04')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_04', '[decf9d]2nd Group[-]', '[b09847]Complete all [-][fdf3cf]25 MISSIONS[-][b09847] to get the BRA 2018 for free.[-]\n[fdf3cf]SNIPER: BRA 2018  MAX RATE: 221[-]', 'UI/worldcup.im_wc_2', 1, 'GROUP MATCH', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/22/2018 12:00:00 AM', 168, 'st_soccer_event2_complete>=20', 'WeaponInfo_23', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_04', name='[decf9d]2nd Group[-]', description='[b09847]Complete all [-][fdf3cf]25 MISSIONS[-][b09847] to get the BRA 2018 for free.[-]\n[fdf3cf]SNIPER: BRA 2018  MAX RATE: 221[-]', icon='UI/worldcup.im_wc_2', event_type=1, event_group='GROUP MATCH', event_params='MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', time_start='6/22/2018 12:00:00 AM', time=168, condition='st_soccer_event2_complete>=20', reward_id='WeaponInfo_23', reward_count=1 WHERE ID='EventInfo_04'");
                // Same step for EventInfo_05; like EventInfo_06 it stores the 'FINAL' group label.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_05')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_05', '[decf9d]Semi-Final[-]', '[b09847]Complete all [-][fdf3cf]25 MISSIONS[-] [b09847]to get the AGR 2018 for free.[-]\n[fdf3cf]ASSAULT: AGR 2018  MAX RATE: 219[-]', 'UI/worldcup.im_wc_3', 1, 'FINAL', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '6/29/2018 12:00:00 AM', 168, 'st_soccer_event3_complete>=25', 'WeaponInfo_25', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_05', name='[decf9d]Semi-Final[-]', description='[b09847]Complete all [-][fdf3cf]25 MISSIONS[-] [b09847]to get the AGR 2018 for free.[-]\n[fdf3cf]ASSAULT: AGR 2018  MAX RATE: 219[-]', icon='UI/worldcup.im_wc_3', event_type=1, event_group='FINAL', event_params='MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', time_start='6/29/2018 12:00:00 AM', time=168, condition='st_soccer_event3_complete>=25', reward_id='WeaponInfo_25', reward_count=1 WHERE ID='EventInfo_05'");
                // Last row, for EventInfo_06, with the largest time value of the six, 240.
                if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM EventInfo WHERE ID='EventInfo_06')").Rows[0][0] == 0)
                    helper.ExecuteQuery("REPLACE INTO EventInfo(ID, name, description, icon, event_type, event_group, event_params, time_start, time, condition, reward_id, reward_count) VALUES ('EventInfo_06', '[decf9d]Final[-]', '[b09847]Complete all [-][fdf3cf]30 MISSIONS[-] [b09847]to get the WORLD CUP for free.[-]\n[fdf3cf]SNIPER: WORLD CUP  MAX RATE: 275[-]', 'UI/worldcup.im_wc_4', 1, 'FINAL', 'MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', '7/6/2018 12:00:00 AM', 240, 'st_soccer_event4_complete>=30', 'WeaponInfo_24', 1)");
                else
                  helper.ExecuteQuery("UPDATE EventInfo SET ID='EventInfo_06', name='[decf9d]Final[-]', description='[b09847]Complete all [-][fdf3cf]30 MISSIONS[-] [b09847]to get the WORLD CUP for free.[-]\n[fdf3cf]SNIPER: WORLD CUP  MAX RATE: 275[-]', icon='UI/worldcup.im_wc_4', event_type=1, event_group='FINAL', event_params='MissionInfo_Soccer_01,MissionInfo_Soccer_02,MissionInfo_Soccer_03', time_start='7/6/2018 12:00:00 AM', time=240, condition='st_soccer_event4_complete>=30', reward_id='WeaponInfo_24', reward_count=1 WHERE ID='EventInfo_06'");

                // Commits the refresh. Rows with IDs other than these six are never read or
                // removed by this method.
                helper.ExecuteNonQuery("end");
            }
        }
    }
}
