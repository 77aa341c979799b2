using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// The NPC stats the seeded spawns name: ID, hp, attack, rage. PropertyInfo_01 is an
        /// unarmed target that one body shot of the starting sniper rifle (damage 20) kills.
        /// </summary>
        private static readonly object[][] sPropertyRows =
        {
            new object[] { "PropertyInfo_01", 20, 0, 0f },
        };

        private const string PROPERTY_INFO_REPLACE = "REPLACE INTO PropertyInfo(ID, hp, attack, rage) VALUES (@p0, @p1, @p2, @p3)";

        private const string PROPERTY_INFO_UPDATE = "UPDATE PropertyInfo SET ID=@p0, hp=@p1, attack=@p2, rage=@p3 WHERE ID=@p0";

        /// <summary>
        /// Creates and seeds PropertyInfo when it is missing; otherwise, when the stored data
        /// version is behind, inserts the rows that are missing and overwrites the rest. The
        /// table holds no player state.
        /// </summary>
        public void GeneratePropertyInfo(IOrm sqliteHelper)
        {
            if (!sqliteHelper.IsTableExist<jalriNor.Unity.PropertyInfo>())
            {
                sqliteHelper.CreateTable<jalriNor.Unity.PropertyInfo>();
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < sPropertyRows.Length; i++)
                {
                    h.ExecuteQuery(PROPERTY_INFO_REPLACE, sPropertyRows[i]);
                }
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < sPropertyRows.Length; i++)
                {
                    if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM PropertyInfo WHERE ID=@p0)", sPropertyRows[i][0]).Rows[0][0] == 0)
                    {
                        h.ExecuteQuery(PROPERTY_INFO_REPLACE, sPropertyRows[i]);
                    }
                    else
                    {
                        h.ExecuteQuery(PROPERTY_INFO_UPDATE, sPropertyRows[i]);
                    }
                }
                h.ExecuteNonQuery("end");
            }
        }
    }
}
