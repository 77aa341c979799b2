/*
 * Creates and fills the VipInfo table of six VIP tiers through the ORM helper, or refreshes the
 * tier rows when the stored data version is behind. GenerateVipInfo takes one of two paths: a
 * fresh table gets six rows with Chinese descriptions, while an existing table gets a schema patch
 * and an insert-or-update of each tier with English descriptions. Both paths drop from the IOrm
 * abstraction to the underlying YxSqliteHelper for raw SQL. Each path sends its writes between
 * begin and end statements, so a tier's rows are committed together.
 */
using UnityEngine;
using System.Xml.Serialization;
using jalriNor.Datas.Sqlites.Orm;
using System.Linq.Expressions;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Requires the IOrm to be a YxSqliteOrmHelper, because both branches cast it to reach raw
        /// SQL; any other implementation throws InvalidCastException at the cast. Calling it again
        /// with an up-to-date version changes nothing.
        /// </summary>
        public void GenerateVipInfo(IOrm sqliteHelper)
        {
            if (!sqliteHelper.IsTableExist<VipInfo>())
            {
                // Table creation comes from the VipInfo type's mapping, so the column list in the
                // raw inserts below must match that type's members.
                sqliteHelper.CreateTable<VipInfo>();
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // Opens a transaction, which the end statement below closes (END is SQLite's alias
                // for COMMIT), so the six inserts are committed at once.
                h.ExecuteNonQuery(@"begin");
                // Each row's vip_point equals the threshold in its condition string; tier 0 is the
                // complement (below 22) of tier 1's threshold.
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_00', 'VIP.0', '-任务奖励+0%
-每日奖励+0




', 0, 'item01', 500, 'UI/2_all_01.ic_buck_6', 1, 1, 0, 0, 'st_vippoint<22')");
                // upgrade_cooldown reads as a multiplier on install time: 0.5 here matches the
                // "-50%" line, and it falls to 0.1 (-90%) at tier 5.
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_01', 'VIP.1', '-任务奖励 +5%
-每日奖励d +500
-升级安装时间 -50%



', 0.05, 'item01', 500, 'UI/2_all_01.ic_buck_6', 0.5, 1, 0, 22, 'st_vippoint>=22')");
                // diamond_extra is a multiplier matching the shop line of the description: 1.05
                // here is "+5%", rising to 1.2 at tier 5.
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_02', 'VIP.2', '-任务奖励 +10%
-每日奖励 +1000
-升级安装时间 -60%
-额外的购物 +5%
-解锁专属狙击步枪', 0.1, 'item01', 1000, 'UI/2_all_01.ic_buck_6', 0.4, 1.05, 0, 55, 'st_vippoint>=55')");
                // From tier 3 the daily reward switches from item01 with buck icons to item02 with
                // gold icons, and daily_extra_count drops from 1000 to 10.
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_03', 'VIP.3', '-任务奖励 +15%
-每日奖励黄金+10
-升级安装时间 -70%
-额外的购物 +10%
-解锁独家手枪', 0.15, 'item02', 10, 'UI/2_all_01.ic_gold_2', 0.3, 1.1, 0, 120, 'st_vippoint>=120')");
                // slowmotion_extra first becomes non-zero here, 0.5 matching the "+0.5s" breath
                // line; tier 5 raises it to 1.
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_04', 'VIP.4', '-任务奖励 +15%
-每日奖励黄金+10
-升级安装时间 -80%
-额外的购物 +15%
-屏住呼吸h +0.5s', 0.15, 'item02', 10, 'UI/2_all_01.ic_gold_2', 0.2, 1.15, 0.5, 220, 'st_vippoint>=220')");
                h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_05', 'VIP.5', '-任务奖励 +20%
-每日奖励黄金+15
-升级安装时间 -90%
-额外的购物 +20%
-屏住呼吸 +1s
-解锁专用突击步枪', 0.2, 'item02', 15, 'UI/2_all_01.ic_gold_3', 0.1, 1.2, 1, 700, 'st_vippoint>=700')");
                // Without this commit the inserts would stay in an open transaction on the
                // connection.
                h.ExecuteNonQuery(@"end");
            }
            else
            {
                // Short-circuit order matters: DbInfo is read only when the table exists. The
                // first row's value is parsed with int.Parse, so it must hold a decimal integer or
                // this throws FormatException. An empty DbInfo makes the [0] index throw.
                if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
                {
                    YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                    // Tables made before upgrade_cooldown existed lack the column, and every
                    // statement below names it, so it is added first. The schema change is done
                    // before the begin statement.
                    if (!h.IsColumnExist("VipInfo", "upgrade_cooldown"))
                    {
                        h.ExecuteQuery(@"ALTER TABLE VipInfo ADD COLUMN upgrade_cooldown FLOAT");
                    }

                    // Each of the six tiers below follows the same check, then insert or update,
                    // pattern inside this one transaction.
                    h.ExecuteNonQuery(@"begin");
                    // SELECT EXISTS yields 0 or 1. The boxed cell is unboxed as long, so the
                    // provider must return it as a 64-bit integer for the cast to succeed.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_00')").Rows[0][0] == 0) {
                        // The existence check has just found no row with this ID, so REPLACE INTO
                        // acts as a plain insert here.
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_00', 'VIP.0', '-Mission Reward +0%
-Daily Reward +0




', 0, 'item01', 500, 'UI/2_all_01.ic_buck_6', 1, 1, 0, 0, 'st_vippoint<22')");
                    } else {
                        // Rewrites every column of the existing row so that edited values reach
                        // players whose table already has the row. Setting ID to its own value
                        // leaves the key unchanged.
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_00', name='VIP.0', description='-Mission Reward +0%
-Daily Reward +0




', mission_extra=0, daily_extra_id='item01', daily_extra_count=500, daily_extra_icon='UI/2_all_01.ic_buck_6', upgrade_cooldown=1, diamond_extra=1, slowmotion_extra=0, vip_point=0, condition='st_vippoint<22' WHERE ID='VipInfo_00'");
                    }
                    // Tier 1 repeats the tier 0 pattern with vip_point 22 and upgrade_cooldown
                    // 0.5.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_01')").Rows[0][0] == 0) {
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_01', 'VIP.1', '-Mission Reward +5%
-Daily Reward +500
-Upgrade Install Time -50%



', 0.05, 'item01', 500, 'UI/2_all_01.ic_buck_6', 0.5, 1, 0, 22, 'st_vippoint>=22')");
                    } else {
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_01', name='VIP.1', description='-Mission Reward +5%
-Daily Reward +500
-Upgrade Install Time -50%



', mission_extra=0.05, daily_extra_id='item01', daily_extra_count=500, daily_extra_icon='UI/2_all_01.ic_buck_6', upgrade_cooldown=0.5, diamond_extra=1, slowmotion_extra=0, vip_point=22, condition='st_vippoint>=22' WHERE ID='VipInfo_01'");
                    }
                    // Unlike the fresh-table text, the English descriptions for tiers 2, 3 and 4
                    // include an "AD FREE" line.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_02')").Rows[0][0] == 0) {
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_02', 'VIP.2', '-Mission Reward +10%
-Daily Reward +1000
-Upgrade Install Time -60%
-Shop Extra +5%
-AD FREE
-Unlock Exclusive Sniper Rifle', 0.1, 'item01', 1000, 'UI/2_all_01.ic_buck_6', 0.4, 1.05, 0, 55, 'st_vippoint>=55')");
                    } else {
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_02', name='VIP.2', description='-Mission Reward +10%
-Daily Reward +1000
-Upgrade Install Time -60%
-Shop Extra +5%
-AD FREE
-Unlock Exclusive Sniper Rifle', mission_extra=0.1, daily_extra_id='item01', daily_extra_count=1000, daily_extra_icon='UI/2_all_01.ic_buck_6', upgrade_cooldown=0.4, diamond_extra=1.05, slowmotion_extra=0, vip_point=55, condition='st_vippoint>=55' WHERE ID='VipInfo_02'");
                    }
                    // Tier 3 needs 120 points and pays 10 of item02 daily.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_03')").Rows[0][0] == 0) {
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_03', 'VIP.3', '-Mission Reward +15%
-Daily Reward GOLD+10
-Upgrade Install Time -70%
-Shop Extra +10%
-AD FREE
-Unlock Exclusive Pistol', 0.15, 'item02', 10, 'UI/2_all_01.ic_gold_2', 0.3, 1.1, 0, 120, 'st_vippoint>=120')");
                    } else {
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_03', name='VIP.3', description='-Mission Reward +15%
-Daily Reward GOLD+10
-Upgrade Install Time -70%
-Shop Extra +10%
-AD FREE
-Unlock Exclusive Pistol', mission_extra=0.15, daily_extra_id='item02', daily_extra_count=10, daily_extra_icon='UI/2_all_01.ic_gold_2', upgrade_cooldown=0.3, diamond_extra=1.1, slowmotion_extra=0, vip_point=120, condition='st_vippoint>=120' WHERE ID='VipInfo_03'");
                    }
                    // Tier 4 needs 220 points and is the first tier with a non-zero
                    // slowmotion_extra.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_04')").Rows[0][0] == 0) {
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_04', 'VIP.4', '-Mission Reward +15%
-Daily Reward GOLD+10
-Upgrade Install Time -80%
-Shop Extra +15%
-AD FREE
-Hold Breath +0.5s', 0.15, 'item02', 10, 'UI/2_all_01.ic_gold_2', 0.2, 1.15, 0.5, 220, 'st_vippoint>=220')");
                    } else {
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_04', name='VIP.4', description='-Mission Reward +15%
-Daily Reward GOLD+10
-Upgrade Install Time -80%
-Shop Extra +15%
-AD FREE
-Hold Breath +0.5s', mission_extra=0.15, daily_extra_id='item02', daily_extra_count=10, daily_extra_icon='UI/2_all_01.ic_gold_2', upgrade_cooldown=0.2, diamond_extra=1.15, slowmotion_extra=0.5, vip_point=220, condition='st_vippoint>=220' WHERE ID='VipInfo_04'");
                    }
                    // Tier 5 is the top tier at 700 points, with the largest multipliers:
                    // upgrade_cooldown 0.1, diamond_extra 1.2 and slowmotion_extra 1.
                    if ((long)h.ExecuteQuery(@"SELECT EXISTS(SELECT * FROM VipInfo WHERE ID='VipInfo_05')").Rows[0][0] == 0) {
                        h.ExecuteQuery(@"REPLACE INTO VipInfo(ID, name, description, mission_extra, daily_extra_id, daily_extra_count, daily_extra_icon, upgrade_cooldown, diamond_extra, slowmotion_extra, vip_point, condition) VALUES ('VipInfo_05', 'VIP.5', '-Mission Reward +20%
-Daily Reward GOLD+15
-Upgrade Install Time -90%
-Shop Extra +20%
-Hold Breath +1s
-Unlock Exclusive Assault Rifle', 0.2, 'item02', 15, 'UI/2_all_01.ic_gold_3', 0.1, 1.2, 1, 700, 'st_vippoint>=700')");
                    } else {
                        h.ExecuteQuery(@"UPDATE VipInfo SET ID='VipInfo_05', name='VIP.5', description='-Mission Reward +20%
-Daily Reward GOLD+15
-Upgrade Install Time -90%
-Shop Extra +20%
-Hold Breath +1s
-Unlock Exclusive Assault Rifle', mission_extra=0.2, daily_extra_id='item02', daily_extra_count=15, daily_extra_icon='UI/2_all_01.ic_gold_3', upgrade_cooldown=0.1, diamond_extra=1.2, slowmotion_extra=1, vip_point=700, condition='st_vippoint>=700' WHERE ID='VipInfo_05'");
                    }
                    // Commits the inserts and updates for all six tiers together. DbInfo's version
                    // value is not written in this method.
                    h.ExecuteNonQuery(@"end");
                }
            }
        }
    }
}
