using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// The weapons GenerateWeaponInfo seeds: WeaponInfo_01 to WeaponInfo_28.
        /// </summary>
        private const int WEAPON_COUNT = 28;

        /// <summary>
        /// Levels per part: 0 is the stock part, 1 and 2 are bought upgrades.
        /// </summary>
        private const int WEAPON_UPGRADE_LEVELS = 3;

        private const string WEAPON_UPGRADE_REPLACE = "REPLACE INTO WeaponUpgrade(ID, weapon_id, type, part, price_type, price, time, damage, reload, zoom, stability, cart, rating, accessory, cd, cd_price_type, cd_price) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9, @p10, @p11, @p12, @p13, @p14, @p15, @p16)";

        private const string WEAPON_UPGRADE_UPDATE = "UPDATE WeaponUpgrade SET ID=@p0, weapon_id=@p1, type=@p2, part=@p3, price_type=@p4, price=@p5, time=@p6, damage=@p7, reload=@p8, zoom=@p9, stability=@p10, cart=@p11, rating=@p12, accessory=@p13, cd=@p14, cd_price_type=@p15, cd_price=@p16 WHERE ID=@p0";

        /// <summary>
        /// Creates and seeds WeaponUpgrade when it is missing; otherwise, when the stored data
        /// version is behind, inserts the rows that are missing and overwrites the rest. The
        /// player's part levels live in WeaponInfo, so nothing here is player state.
        /// </summary>
        public void GenerateWeaponUpgrade(IOrm sqliteHelper)
        {
            List<object[]> rows = WeaponUpgradeRows();
            if (!sqliteHelper.IsTableExist<WeaponUpgrade>())
            {
                sqliteHelper.CreateTable<WeaponUpgrade>();
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < rows.Count; i++)
                {
                    h.ExecuteQuery(WEAPON_UPGRADE_REPLACE, rows[i]);
                }
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                h.ExecuteNonQuery("begin");
                for (int i = 0; i < rows.Count; i++)
                {
                    if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponUpgrade WHERE ID=@p0)", rows[i][0]).Rows[0][0] == 0)
                    {
                        h.ExecuteQuery(WEAPON_UPGRADE_REPLACE, rows[i]);
                    }
                    else
                    {
                        h.ExecuteQuery(WEAPON_UPGRADE_UPDATE, rows[i]);
                    }
                }
                h.ExecuteNonQuery("end");
            }
        }

        /// <summary>
        /// Every level of the four parts of every seeded weapon, levels in ascending order (GameData
        /// indexes a part's rows by level). IDs are "WeaponUpgrade_&lt;nn&gt;_&lt;part&gt;_&lt;level&gt;";
        /// an install timer is keyed by the ID of the level being installed.
        /// <para>Level 0 is the stock part: free, no stats. Level n adds to its part's stat (muzzle:
        /// damage, body: reload and stability, scope: zoom, magazine: cart) and to the rating, and
        /// costs bucks (price_type item01) and an install time in seconds (time; GetCd scales it by
        /// the VIP tier's upgrade_cooldown). cd and cd_price repeat the time and the gold it costs
        /// to finish at once, as GetCdPrice works it out from the minutes left. No accessory: the
        /// stock model shows no extra part.</para>
        /// </summary>
        private static List<object[]> WeaponUpgradeRows()
        {
            string[] parts = { WeaponInfo.PART_MUZZLE, WeaponInfo.PART_BODY, WeaponInfo.PART_SCOPE, WeaponInfo.PART_MAGAZINE };
            int[] prices = { 0, 500, 2000 };
            int[] times = { 0, 60, 300 };
            List<object[]> rows = new List<object[]>();
            for (int w = 1; w <= WEAPON_COUNT; w++)
            {
                string weaponNumber = w.ToString("00");
                for (int p = 0; p < parts.Length; p++)
                {
                    string part = parts[p];
                    for (int level = 0; level < WEAPON_UPGRADE_LEVELS; level++)
                    {
                        bool upgrade = level > 0;
                        int minutes = times[level] / 60;
                        int cdPrice = minutes <= 2 ? 0 : (int)(-0.0027f * minutes * minutes + 0.4315f * minutes - 0.0397f);
                        rows.Add(new object[]
                        {
                            "WeaponUpgrade_" + weaponNumber + "_" + part + "_" + level.ToString("00"),  // ID
                            "WeaponInfo_" + weaponNumber,                                               // weapon_id
                            part,                                                                       // type
                            p + 1,                                                                      // part
                            "item01",                                                                   // price_type (bucks)
                            prices[level],                                                              // price
                            times[level],                                                               // time
                            upgrade && part == WeaponInfo.PART_MUZZLE ? 3 : 0,                          // damage
                            upgrade && part == WeaponInfo.PART_BODY ? 3 : 0,                            // reload
                            upgrade && part == WeaponInfo.PART_SCOPE ? 5 : 0,                           // zoom
                            upgrade && part == WeaponInfo.PART_BODY ? 3 : 0,                            // stability
                            upgrade && part == WeaponInfo.PART_MAGAZINE ? 1 : 0,                        // cart
                            upgrade ? 3 : 0,                                                            // rating
                            string.Empty,                                                               // accessory
                            times[level],                                                               // cd
                            "item02",                                                                   // cd_price_type (gold)
                            cdPrice,                                                                    // cd_price
                        });
                    }
                }
            }
            return rows;
        }
    }
}
