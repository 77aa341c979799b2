using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// The seeded missions, in play order: ID, mission_group, type, name, description. They are
        /// the missions the code and the other tables name (tutorials, unlock rules, guides,
        /// festival events, the first daily mission), plus one assault and one pistol mission in
        /// region 01 and one mission of each tab in region 02, so no mission tab is ever empty.
        /// GenerateSpawnInfo gives each of them its spawns.
        /// </summary>
        private static readonly object[][] sMissionRows =
        {
            // Region 01, sniper (type 1). The first three are the training that MainState plays
            // directly.
            new object[] { "MissionInfo_01", 1, 1, "TRAINING 01", "Zoom in and take out the target." },
            new object[] { "MissionInfo_02", 1, 1, "TRAINING 02", "Aim steadily and take out the target." },
            new object[] { "MissionInfo_add01", 1, 1, "TRAINING 03", "Take out the target to finish your training." },
            new object[] { "MissionInfo_03", 1, 1, "SNIPER 04", "Eliminate the target." },
            new object[] { "MissionInfo_04", 1, 1, "SNIPER 05", "Eliminate the target." },
            new object[] { "MissionInfo_add02", 1, 1, "SNIPER 06", "Eliminate the target." },
            new object[] { "MissionInfo_itemtutorial_01", 1, 1, "SNIPER 07", "Eliminate the target. Power-ups help when it gets hard." },
            new object[] { "MissionInfo_05", 1, 1, "SNIPER 08", "Eliminate the target." },
            new object[] { "MissionInfo_06", 1, 1, "SNIPER 09", "Eliminate the target." },
            new object[] { "MissionInfo_add03", 1, 1, "SNIPER 10", "Eliminate the target." },
            new object[] { "MissionInfo_itemtutorial_02", 1, 1, "SNIPER 11", "Eliminate the target. Power-ups help when it gets hard." },
            new object[] { "MissionInfo_add04", 1, 1, "SNIPER 12", "Eliminate the target." },
            new object[] { "MissionInfo_08", 1, 1, "SNIPER 13", "Use Thermal vision to find and eliminate the target." },
            new object[] { "MissionInfo_10", 1, 1, "SNIPER 14", "Eliminate the target." },
            new object[] { "MissionInfo_itemtutorial_03", 1, 1, "SNIPER 15", "Eliminate the target. Power-ups help when it gets hard." },
            new object[] { "MissionInfo_11", 1, 1, "SNIPER 16", "Eliminate the target." },
            new object[] { "MissionInfo_12", 1, 1, "SNIPER 17", "Use an Explosive round to eliminate the target." },
            new object[] { "MissionInfo_13", 1, 1, "SNIPER 18", "Use the Infinite magazine to eliminate the target." },
            new object[] { "MissionInfo_add05", 1, 1, "SNIPER 19", "Eliminate the target." },
            // Region 01, assault (type 2) and pistol (type 3).
            new object[] { "MissionInfo_14", 1, 2, "ASSAULT 01", "Take down the target with your assault rifle." },
            new object[] { "MissionInfo_15", 1, 3, "PISTOL 01", "Take down the target with your pistol." },
            // Region 01, black ops (type 5); MissionInfo_34 unlocks region 02.
            new object[] { "MissionInfo_18", 1, 5, "BLACK OPS 01", "Eliminate the target." },
            new object[] { "MissionInfo_19", 1, 5, "BLACK OPS 02", "Eliminate the target." },
            new object[] { "MissionInfo_34", 1, 5, "BLACK OPS 03", "Eliminate the target to open REGION 02." },
            // Region 02, one mission of each tab.
            new object[] { "MissionInfo_35", 2, 1, "SNIPER 20", "Eliminate the target." },
            new object[] { "MissionInfo_36", 2, 2, "ASSAULT 02", "Take down the target with your assault rifle." },
            new object[] { "MissionInfo_37", 2, 3, "PISTOL 02", "Take down the target with your pistol." },
            new object[] { "MissionInfo_38", 2, 5, "BLACK OPS 04", "Eliminate the target." },
            // The daily mission (group 999, type 4), played with the daily weapon; the first one
            // comes with WeaponInfo_28, an assault rifle.
            new object[] { "MissionInfo_Daily_04", MissionInfo.GROUP_DAILY, 4, "DAILY MISSION", "Take down the target with today's weapon." },
            // Festival missions (group 1000, type 6), named by the EventInfo rows.
            new object[] { "MissionInfo_Easter_01", MissionInfo.GROUP_EASTER, 6, "EASTER 01", "Find the egg carrier and take him out." },
            new object[] { "MissionInfo_Easter_02", MissionInfo.GROUP_EASTER, 6, "EASTER 02", "Find the egg carrier and take him out." },
            new object[] { "MissionInfo_Easter_03", MissionInfo.GROUP_EASTER, 6, "EASTER 03", "Find the egg carrier and take him out." },
            new object[] { "MissionInfo_Soccer_01", MissionInfo.GROUP_EASTER, 6, "WORLD CUP 01", "Take out the hooligan at the stadium." },
            new object[] { "MissionInfo_Soccer_02", MissionInfo.GROUP_EASTER, 6, "WORLD CUP 02", "Take out the hooligan at the stadium." },
            new object[] { "MissionInfo_Soccer_03", MissionInfo.GROUP_EASTER, 6, "WORLD CUP 03", "Take out the hooligan at the stadium." },
        };

        /// <summary>
        /// Seconds a mission may take; past them lose_trigger fires.
        /// </summary>
        private const int MISSION_TIME = 180;

        private const string MISSION_INFO_REPLACE = "REPLACE INTO MissionInfo(ID, mission_order, is_locked, mission_group, mission_code, name, description, description_fail, energy_cost, time, weapon_type, damage_lmt, reload_lmt, zoom_lmt, stability_lmt, cart_lmt, powerup_lmt, reward_type, reward_num, exp, win_trigger, lose_trigger, tasks, type, mission_blocks, mission_lightmap, is_done) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16, @p17, @p18, @p19, @p20, @p21, @p22, @p23, @p24, @p25, @p26)";

        /// <summary>
        /// Leaves out is_locked (@p2) and is_done (@p26), the player's progress.
        /// </summary>
        private const string MISSION_INFO_UPDATE = "UPDATE MissionInfo SET ID=@p0, mission_order=@p1, mission_group=@p3, mission_code=@p4, name=@p5, description=@p6, description_fail=@p7, energy_cost=@p8, time=@p9, weapon_type=@p10, damage_lmt=@p11, reload_lmt=@p12, zoom_lmt=@p13, stability_lmt=@p14, cart_lmt=@p15, powerup_lmt=@p16, reward_type=@p17, reward_num=@p18, exp=@p19, win_trigger=@p20, lose_trigger=@p21, tasks=@p22, type=@p23, mission_blocks=@p24, mission_lightmap=@p25 WHERE ID=@p0";

        /// <summary>
        /// Creates and seeds MissionInfo when it is missing; otherwise, when the stored data
        /// version is behind, inserts the missions that are missing and refreshes the rest,
        /// keeping is_locked and is_done. Each mission has one target (tag "Target"): it is won
        /// when the target is killed and lost when MISSION_TIME seconds have passed.
        /// </summary>
        public void GenerateMissionInfo(IOrm sqliteHelper)
        {
            if (!sqliteHelper.IsTableExist<MissionInfo>())
            {
                sqliteHelper.CreateTable<MissionInfo>();
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < sMissionRows.Length; i++)
                {
                    h.ExecuteQuery(MISSION_INFO_REPLACE, MissionInfoValues(i));
                }
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < sMissionRows.Length; i++)
                {
                    object[] values = MissionInfoValues(i);
                    if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM MissionInfo WHERE ID=@p0)", values[0]).Rows[0][0] == 0)
                    {
                        h.ExecuteQuery(MISSION_INFO_REPLACE, values);
                    }
                    else
                    {
                        h.ExecuteQuery(MISSION_INFO_UPDATE, values);
                    }
                }
                h.ExecuteNonQuery("end");
            }
        }

        /// <summary>
        /// The 27 column values of mission i. Only the first mission of each tab of a region starts
        /// unlocked (daily and festival missions are never locked); the weapon is the tab's, with
        /// black ops and festival missions played with a sniper rifle; the training missions cost
        /// no energy. The black ops missions recommend damage: one more than the first rifle's 20 in
        /// the first, one more again in each next.
        /// </summary>
        private static object[] MissionInfoValues(int index)
        {
            object[] row = sMissionRows[index];
            string id = (string)row[0];
            int group = (int)row[1];
            int type = (int)row[2];

            int number = 1;
            for (int i = 0; i < index; i++)
            {
                if ((int)sMissionRows[i][1] == group && (int)sMissionRows[i][2] == type)
                {
                    number++;
                }
            }
            bool locked = number > 1 && group < MissionInfo.GROUP_DAILY;

            int weaponType = type == MissionInfo.TYPE_ASSAULT || type == MissionInfo.TYPE_DAILY ? WeaponInfo.TYPE_ASSUALT
                : type == MissionInfo.TYPE_PISTOL ? WeaponInfo.TYPE_PISTOL : WeaponInfo.TYPE_SNIPER;
            int energyCost = index < 3 ? 0 : 1;

            return new object[]
            {
                id,                                   // ID
                index + 1,                            // mission_order
                locked,                               // is_locked
                group,                                // mission_group
                group + "-" + number.ToString("00"),  // mission_code
                row[3],                               // name
                row[4],                               // description
                "Time is up. The target got away.",   // description_fail
                energyCost,                           // energy_cost
                (float)MISSION_TIME,                  // time
                weaponType,                           // weapon_type
                type == MissionInfo.TYPE_BLACKOPS ? 20 + number : 0, // damage_lmt
                0,                                    // reload_lmt
                0,                                    // zoom_lmt
                0,                                    // stability_lmt
                0,                                    // cart_lmt
                string.Empty,                         // powerup_lmt
                "item01",                             // reward_type (bucks)
                200 + 50 * index,                     // reward_num
                50 + 10 * index,                      // exp
                "og_kill_target_count>=1",            // win_trigger
                "og_time_used>=" + MISSION_TIME,      // lose_trigger
                string.Empty,                         // tasks
                type,                                 // type
                string.Empty,                         // mission_blocks
                string.Empty,                         // mission_lightmap
                false,                                // is_done
            };
        }
    }
}
