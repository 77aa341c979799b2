using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        private const string SPAWN_INFO_REPLACE = "REPLACE INTO SpawnInfo(ID, tag, prop, path, group_id, character_id, property_id, spawn_position, spawn_rotaion, more, ai_triggers) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10)";

        private const string SPAWN_INFO_UPDATE = "UPDATE SpawnInfo SET ID=@p0, tag=@p1, prop=@p2, path=@p3, group_id=@p4, character_id=@p5, property_id=@p6, spawn_position=@p7, spawn_rotaion=@p8, more=@p9, ai_triggers=@p10 WHERE ID=@p0";

        /// <summary>
        /// Creates and seeds SpawnInfo when it is missing; otherwise, when the stored data version
        /// is behind, inserts the rows that are missing and overwrites the rest. The table holds
        /// no player state.
        /// </summary>
        public void GenerateSpawnInfo(IOrm sqliteHelper)
        {
            List<object[]> rows = SpawnInfoRows();
            if (!sqliteHelper.IsTableExist<global::SpawnInfo>())
            {
                sqliteHelper.CreateTable<global::SpawnInfo>();
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < rows.Count; i++)
                {
                    h.ExecuteQuery(SPAWN_INFO_REPLACE, rows[i]);
                }
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < rows.Count; i++)
                {
                    if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM SpawnInfo WHERE ID=@p0)", rows[i][0]).Rows[0][0] == 0)
                    {
                        h.ExecuteQuery(SPAWN_INFO_REPLACE, rows[i]);
                    }
                    else
                    {
                        h.ExecuteQuery(SPAWN_INFO_UPDATE, rows[i]);
                    }
                }
                h.ExecuteNonQuery("end");
            }
        }

        /// <summary>
        /// Two spawns for every seeded mission, in mission order, with IDs
        /// "&lt;missionId&gt;_SpawnInfo_00n" (the tutorials look up "MissionInfo_01_SpawnInfo_002"):
        /// <list type="number">
        /// <item>the player's aim position, 1 m up at the origin looking along +z (in the first
        /// training 15 degrees to the left, so that its tutorial has the player turn onto the
        /// target), generated when the mission clock starts; in MissionInfo_11 the aim position
        /// that its ZRandomCloneItem copies onto a random spot;</item>
        /// <item>the target (tag "Target", group 1), a man 60 m ahead facing the player, idling
        /// from the moment he wakes. In the Easter missions he is one of the men of group 2.0,
        /// of whom the mission's EasterEgg or RandomTarget picks the target.</item>
        /// </list>
        /// Then the spawns of sWorldRows. Columns: ID, tag, prop, path, group_id, character_id,
        /// property_id, spawn_position, spawn_rotaion, more, ai_triggers.
        /// </summary>
        private static List<object[]> SpawnInfoRows()
        {
            List<object[]> rows = new List<object[]>();
            for (int i = 0; i < sMissionRows.Length; i++)
            {
                string missionId = (string)sMissionRows[i][0];
                bool easter = missionId == "MissionInfo_Easter_01" || missionId == "MissionInfo_Easter_02";
                string aim = missionId == "MissionInfo_11" ? "items/aim/RandomAimPosition" : "items/aim/ForceAimPosition";
                rows.Add(new object[] { missionId + "_SpawnInfo_001", string.Empty, string.Empty, aim, "0.0", string.Empty, string.Empty, "0_1_0", "0_0_0", missionId == "MissionInfo_01" ? "defaultLocalEulers=0_-15_0" : string.Empty, string.Empty });
                rows.Add(new object[] { missionId + "_SpawnInfo_002", easter ? string.Empty : "Target", string.Empty, "items/man/man", easter ? "2.0" : "1.0", easter ? "CharacterInfo_57_R" : string.Empty, "PropertyInfo_01", "0_0_60", "0_180_0", string.Empty, "E_Start-Idle" });
            }
            for (int i = 0; i < sWorldRows.Length; i++)
            {
                object[] row = sWorldRows[i];
                rows.Add(new object[] { row[0] + "_SpawnInfo_" + ((int)row[1]).ToString("000"), row[2], row[3], row[4], row[5], row[6], row[7], row[8], row[9], row[10], row[11] });
            }
            return rows;
        }

        /// <summary>
        /// The world of the missions that have more than their target: mission, number, then the
        /// columns from tag on. People (man: group, look, stats, AI), cars and props, the player's
        /// other places, the Easter men and the soccer pitch.
        /// </summary>
        private static readonly object[][] sWorldRows =
        {
            // SNIPER 08: a guard talks beside the target and attacks when a shot lands near; a
            // passer-by walks off and runs on from the trigger zone on his way; a barrel 2 m from
            // the target (the guard stands 6 m from it).
            new object[] { "MissionInfo_05", 3, "", "", "items/man/man", "2.0", "", "PropertyInfo_01", "4_0_60", "0_-90_0", "", "E_Start-Talk;E_Notify-Attack:A_M_shoot_01/A_M_aim_01" },
            new object[] { "MissionInfo_05", 4, "", "", "items/man/man", "3.0", "", "PropertyInfo_01", "10_0_50", "0_0_0", "", "E_Start-WalkTo:b03.b03_01;E_Arrive-RunTo:b03.b03_02" },
            new object[] { "MissionInfo_05", 5, "", "", "items/EventTriggerItem", "0.0", "", "", "15_0_45", "0_0_0", "", "" },
            new object[] { "MissionInfo_05", 6, "", "", "items/barrel/ExplodeItem", "0.0", "", "", "-2_0_60", "0_0_0", "", "" },
            // SNIPER 09: a man with a rocket launcher fires at the player 20 s after he appears.
            new object[] { "MissionInfo_06", 3, "", "RPG_01", "items/man/man", "2.0", "CharacterInfo_57_R", "PropertyInfo_01", "6_0_50", "0_180_0", "", "E_Start+20-Rpg:A_M_rpg_fire_01" },
            // SNIPER 14: a car drives across, traffic comes from the left (mid and high devices),
            // a road block, a rider on his scooter (spawns that wait for no trigger wake last
            // first, so the scooter is up when he wakes), and the target patrols from 10 s on.
            new object[] { "MissionInfo_10", 3, "", "", "items/car/car", "0.0", "", "PropertyInfo_01", "-30_0_50", "0_90_0", "", "E_Start-WalkTo:b03.b03_02" },
            new object[] { "MissionInfo_10", 4, "", "", "items/car/CarSpawner", "0.0", "", "", "-90_0_30", "0_90_0", "duration=3;range=0.5;releaseTime=10", "" },
            new object[] { "MissionInfo_10", 5, "", "", "items/RoadBlockItem", "0.0", "", "", "-8_0_40", "0_0_0", "", "" },
            new object[] { "MissionInfo_10", 6, "", "", "items/man/man", "2.0", "", "PropertyInfo_01", "8_0_45", "0_180_0", "parentPath=MissionInfo_10_SpawnInfo_007", "E_Start-Idle" },
            new object[] { "MissionInfo_10", 7, "", "", "items/Item", "0.0", "", "", "8_0_45", "0_180_0", "", "" },
            new object[] { "MissionInfo_10", 8, "", "", "items/path/PathOperator", "0.0", "", "", "0_0_0", "0_0_0", "targetId=MissionInfo_10_SpawnInfo_002;delay=10;duration=10", "" },
            // SNIPER 10: at 2 s the player moves back 10 m, at 8 s he walks a path from there.
            new object[] { "MissionInfo_add03", 3, "", "", "items/aim/PlayerAimPosition", "0.0", "", "", "0_1_-10", "0_0_0", "", "" },
            new object[] { "MissionInfo_add03", 4, "", "", "items/aim/AimPositionOperator", "0.0", "", "", "0_0_0", "0_0_0", "nextPositionId=MissionInfo_add03_SpawnInfo_003;duration=3", "og_time_used>=2-Idle" },
            new object[] { "MissionInfo_add03", 5, "", "", "items/path/WalkPathOperator", "0.0", "", "", "0_0_0", "0_0_0", "targetId=MissionInfo_add03_SpawnInfo_003;delay=0;duration=5", "og_time_used>=8-Idle" },
            // SNIPER 16: the player starts at one of two spots, the target stands at one of two.
            new object[] { "MissionInfo_11", 3, "", "", "items/position/PositionItem", "0.0", "", "", "-5_1_0", "0_0_0", "positionGroup=1", "" },
            new object[] { "MissionInfo_11", 4, "", "", "items/position/PositionItem", "0.0", "", "", "5_1_0", "0_0_0", "positionGroup=1", "" },
            new object[] { "MissionInfo_11", 5, "", "", "items/ZRandomCloneItem", "0.0", "", "", "0_0_0", "0_0_0", "cloneId=MissionInfo_11_SpawnInfo_001;positionGroup=1;cloneCount=1", "" },
            new object[] { "MissionInfo_11", 6, "", "", "items/ZRandomSortItem", "0.0", "", "", "0_0_0", "0_0_0", "sortIds=MissionInfo_11_SpawnInfo_002;positionGroup=2", "" },
            new object[] { "MissionInfo_11", 7, "", "", "items/position/PositionItem", "0.0", "", "", "-5_0_60", "0_180_0", "positionGroup=2", "" },
            new object[] { "MissionInfo_11", 8, "", "", "items/position/PositionItem", "0.0", "", "", "5_0_60", "0_180_0", "positionGroup=2", "" },
            // TRAINING 03: two practice targets at 30 m.
            new object[] { "MissionInfo_add01", 3, "", "", "items/target/TargetItem", "3.0", "", "", "-3_0_30", "0_180_0", "", "" },
            new object[] { "MissionInfo_add01", 4, "", "", "items/target/TargetItemWithHead", "4.0", "", "", "3_0_30", "0_180_0", "", "" },
            // EASTER 01 and 02: a second man of group 2.0; the egg, or a random target and a
            // basket of eggs.
            new object[] { "MissionInfo_Easter_01", 3, "", "", "items/man/man", "2.0", "CharacterInfo_57_R", "PropertyInfo_01", "-4_0_60", "0_180_0", "", "E_Start-Idle" },
            new object[] { "MissionInfo_Easter_01", 4, "", "", "items/Easter/EasterEgg", "0.0", "", "", "0_0_0", "0_0_0", "", "" },
            new object[] { "MissionInfo_Easter_02", 3, "", "", "items/man/man", "2.0", "CharacterInfo_57_R", "PropertyInfo_01", "-4_0_60", "0_180_0", "", "E_Start-Idle" },
            new object[] { "MissionInfo_Easter_02", 4, "", "", "items/RandomTarget", "0.0", "", "", "0_0_0", "0_0_0", "", "" },
            new object[] { "MissionInfo_Easter_02", 5, "", "", "items/Easter/EasterEggs", "0.0", "", "", "2_0_58", "0_0_0", "", "" },
            // WORLD CUP 01: the ball 30 m ahead, left of the line to the target, the goal 15 m
            // behind it and the pitch's edges.
            new object[] { "MissionInfo_Soccer_01", 3, "", "", "items/soccer/SoccerMachine", "0.0", "", "", "-3_0.5_30", "0_0_0", "", "" },
            new object[] { "MissionInfo_Soccer_01", 4, "", "", "items/soccer/SoccerTarget", "0.0", "", "", "-3_1_45", "0_0_0", "", "" },
            new object[] { "MissionInfo_Soccer_01", 5, "", "", "items/soccer/Goal", "0.0", "", "", "-3_0_45", "0_0_0", "", "" },
            new object[] { "MissionInfo_Soccer_01", 6, "", "", "items/soccer/SoccerBounds", "0.0", "", "", "-3_0_37", "0_0_0", "", "" },
        };
    }
}
