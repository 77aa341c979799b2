/*
 * Seeds the MissionGroup table with two fixed rows, MissionGroup_01 and MissionGroup_02, through
 * the ORM helper and its underlying raw SQLite helper. On a fresh database it creates the table
 * and inserts both rows. On an existing one it rewrites them only when the stored database version
 * is missing or older than GetVersion(). Each path runs its statements between begin and end, so
 * SQLite commits them as one transaction.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Both branches cast sqliteHelper to YxSqliteOrmHelper to run raw SQL, so any other IOrm
        /// implementation throws an InvalidCastException at that cast.
        /// </summary>
        public void GenerateMissionGroup(IOrm sqliteHelper)
        {
            if (!sqliteHelper.IsTableExist<MissionGroup>())
            {
                sqliteHelper.CreateTable<MissionGroup>();
                var t = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                t.ExecuteNonQuery("begin");
                t.ExecuteQuery(@"REPLACE INTO MissionGroup(ID, group_title, group_info, group_icon, group_size, mission_group, download_urls) VALUES ('MissionGroup_01', '地区 01', 'New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', '1.0', '1.1MB', 1, '')");
                t.ExecuteQuery(@"REPLACE INTO MissionGroup(ID, group_title, group_info, group_icon, group_size, mission_group, download_urls) VALUES ('MissionGroup_02', '地区 02', 'New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', '1.0', '1.5MB', 2, 'scene02')");
                t.ExecuteNonQuery("end");
            }
            else
            {
                // The version comes from the first DbInfo row's value, so that row must exist and
                // hold an integer. For example, a stored 3 with GetVersion() returning 4 triggers
                // the refresh, while a stored 4 skips it.
                if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
                {
                    var sqliteHelperInstance = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;

                    sqliteHelperInstance.ExecuteNonQuery("begin");
                    // EXISTS returns SQLite integer 1 or 0, read back as Int64. A 0 means the row
                    // is absent and gets inserted; otherwise the UPDATE overwrites every column.
                    if ((Int64)sqliteHelperInstance.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM MissionGroup WHERE ID='MissionGroup_01')").Rows[0][0] == 0)
                    {
                        sqliteHelperInstance.ExecuteQuery(@"REPLACE INTO MissionGroup(ID, group_title, group_info, group_icon, group_size, mission_group, download_urls) VALUES ('MissionGroup_01', 'REGION 01', 'New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', '1.0', '1.1MB', 1, '')");
                    }
                    else
                    {
                      sqliteHelperInstance.ExecuteQuery(@"UPDATE MissionGroup SET ID='MissionGroup_01', group_title='REGION 01', group_info='New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', group_icon='1.0', group_size='1.1MB', mission_group=1, download_urls='' WHERE ID='MissionGroup_01'");

                    }
                    if ((Int64)sqliteHelperInstance.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM MissionGroup WHERE ID='MissionGroup_02')").Rows[0][0] == 0)
                    {
                        sqliteHelperInstance.ExecuteQuery(@"REPLACE INTO MissionGroup(ID, group_title, group_info, group_icon, group_size, mission_group, download_urls) VALUES ('MissionGroup_02', 'REGION 02', 'New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', '1.0', '1.5MB', 2, 'scene02')");
                    }
                    else
                    {
                        sqliteHelperInstance.ExecuteQuery(@"UPDATE MissionGroup SET ID='MissionGroup_02', group_title='REGION 02', group_info='New Mission
New Scene: Desert
New Mode: Disasseble The Bomb', group_icon='1.0', group_size='1.5MB', mission_group=2, download_urls='scene02' WHERE ID='MissionGroup_02'");
                    }
                    sqliteHelperInstance.ExecuteNonQuery("end");
                }
            }
        }
    }
}
