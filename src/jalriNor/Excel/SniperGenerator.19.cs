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
        /// target), generated when the mission clock starts;</item>
        /// <item>the target (tag "Target", group 1), a man 60 m ahead facing the player, idling
        /// from the moment he wakes.</item>
        /// </list>
        /// Columns: ID, tag, prop, path, group_id, character_id, property_id, spawn_position,
        /// spawn_rotaion, more, ai_triggers.
        /// </summary>
        private static List<object[]> SpawnInfoRows()
        {
            List<object[]> rows = new List<object[]>();
            for (int i = 0; i < sMissionRows.Length; i++)
            {
                string missionId = (string)sMissionRows[i][0];
                rows.Add(new object[] { missionId + "_SpawnInfo_001", string.Empty, string.Empty, "items/aim/ForceAimPosition", "0.0", string.Empty, string.Empty, "0_1_0", "0_0_0", missionId == "MissionInfo_01" ? "defaultLocalEulers=0_-15_0" : string.Empty, string.Empty });
                rows.Add(new object[] { missionId + "_SpawnInfo_002", "Target", string.Empty, "items/man/man", "1.0", string.Empty, "PropertyInfo_01", "0_0_60", "0_180_0", string.Empty, "E_Start-Idle" });
            }
            return rows;
        }
    }
}
