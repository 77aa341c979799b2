/*
 * Seeds and upgrades the ItemInfo table of a SQLite database with a fixed catalogue of 91 rows:
 * item01 to item06, itemexp, WeaponInfo_01 to WeaponInfo_28, Daily07 and Paint_01 to Paint_55.
 * GenerateItemInfo takes one of two paths. When the table is missing, it creates it through the
 * ORM and fills it with REPLACE statements that carry starting counts. When the table exists but
 * the DbInfo record is absent or older than GetVersion(), it inserts each missing ID and runs an
 * UPDATE that keeps count on each present one. Both paths unwrap the raw YxSqliteHelper and run
 * inside one begin/end transaction.
 */
namespace jalriNor.Excel
{
    using UnityEngine;
    using jalriNor.Excel;
    using jalriNor.Datas.Sqlites.Orm;
    using jalriNor.Datas.Sqlites.YxSqlite;

    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Expects the IOrm to be a YxSqliteOrmHelper, because both branches reach through it to
        /// the raw helper to run literal SQL. Nothing is returned; the result is the rows left in
        /// ItemInfo. DbInfo is read for the version check but this method never writes it. Whether
        /// a later call skips the upgrade therefore depends on something else raising DbInfo's
        /// value to GetVersion(). When ItemInfo exists and the stored version is current, the
        /// method returns without touching the database.
        /// </summary>
        public void GenerateItemInfo(IOrm sqliteHelper)
        {
            // Only the absence of the ItemInfo table triggers the create-and-seed path. An
            // existing table, even one with zero rows, falls through to the version check instead.
            // For example, an empty ItemInfo table with a current DbInfo version gets no rows from
            // this method at all.
            if (!sqliteHelper.IsTableExist<ItemInfo>())
            {
                // The table schema comes from the ItemInfo type through the ORM. Every SQL string
                // below names the columns ID, name, icon, count, count_limit, tips, price,
                // price_count, price2 and price2_count, so they must match that type's mapping.
                // Renaming or dropping a mapped column without editing these strings makes each
                // statement that names it fail when executed.
                sqliteHelper.CreateTable<ItemInfo>();
                // The 'as' cast yields null for any IOrm that is not a YxSqliteOrmHelper, and
                // reading .sqliteHelper from null then throws NullReferenceException. At that
                // point CreateTable has already run, so the table exists but is empty. On the next
                // call the first check sends control to the version branch rather than back here.
                YxSqliteHelper tableHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // In SQLite, BEGIN opens a transaction and END is an alias for COMMIT. All the
                // inserts below therefore commit together at the matching "end" instead of each
                // committing on its own. The statements in between go through ExecuteQuery even
                // though none of them returns rows.
                tableHelper.ExecuteNonQuery("begin");
                // Each REPLACE INTO lists all ten columns in the same order, and the values are
                // SQL literals inside the C# string. A text value that contains an apostrophe must
                // have it doubled ('') to stay inside its quotes. On a freshly created table no
                // existing row can conflict, so REPLACE acts as a plain insert. item01 starts at
                // count 3000 with count_limit 99999999, and its price points at its own ID with
                // price_count 1.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item01', 'Bucks', 'UI/2_all_01.im_money', 3000, 99999999, 'Bucks', 'item01', 1, '', 0)");
                // item02 has the same shape as item01 but starts at count 0, and it also prices
                // itself as item02 × 1. Many later rows name item02 in price or price2. Changing
                // this ID would leave those references pointing at a row that does not exist.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item02', 'Golds', 'UI/2_all_01.im_gold', 0, 99999999, 'Golds', 'item02', 1, '', 0)");
                // item03 starts with count 17 against a count_limit of 12, priced at 2 of item02.
                // The insert stores both numbers exactly as given; nothing in this method compares
                // count with count_limit.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item03', 'Energy', 'UI/2_all_01.im_energy', 17, 12, 'Energy', 'item02', 2, '', 0)");
                // item04, item05 and item06 share count 5, count_limit 999 and a price of 7 of
                // item02; only ID, name, icon and tips differ. The tips text inserted here lasts
                // only until the upgrade branch runs. That branch's UPDATE rewrites tips with its
                // own, different text for these three IDs.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item04', 'Explosive', 'UI/2_all_01.ic_explode_02', 5, 999, '子弹击中目标后会爆炸。', 'item02', 7, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item05', 'Infinite', 'UI/2_all_01.ic_bullet_01', 5, 999, '无限子弹', 'item02', 7, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item06', 'Thermal', 'UI/2_all_01.ic_radar_01', 5, 999, '射穿了墙壁。', 'item02', 7, '', 0)");
                // itemexp has an empty icon, an empty price and price2, and zero in both price
                // counts. It is the only row in this first group without a price ID. An empty
                // price string matches no ID in this table.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('itemexp', 'Exp', '', 0, 99999999, 'exp', '', 0, '', 0)");

                // WeaponInfo_01 to WeaponInfo_28 all use count_limit 1 and two price pairs: item01
                // in price and item02 in price2. WeaponInfo_01 costs 3000 of item01 or 20 of
                // item02. The name text in this branch differs from what the upgrade branch's
                // UPDATE writes, so a newly seeded database and an upgraded one can show different
                // names for the same ID.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_01', '毛瑟步枪', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 3000, 'item02', 20)");
                // No fixed ratio links a weapon's two prices. WeaponInfo_01 gives 3000 / 20 = 150,
                // but WeaponInfo_02 gives 7800 / 74 ≈ 105. Each pair has to be set by hand;
                // neither value can be derived from the other.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_02', '绝地求生', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 7800, 'item02', 74)");
                // WeaponInfo_03 costs 25000 of item01 or 210 of item02 and starts at count 0.
                // Whatever this branch stores in count is what a later upgrade keeps, because the
                // upgrade's UPDATE leaves count alone.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_03', '经典款', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 25000, 'item02', 210)");
                // WeaponInfo_04 and WeaponInfo_14 are inserted with the same name string. In this
                // branch only the ID tells them apart, so any lookup that has to find one row must
                // go by ID rather than by name.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_04', '增强版', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 36000, 'item02', 275)");
                // WeaponInfo_05 and WeaponInfo_21 share an item01 price of 65000 but differ in
                // item02 price, 495 against 375. Matching one column does not imply matching the
                // other.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_05', '巴雷特', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 65000, 'item02', 495)");
                // WeaponInfo_06 carries the highest prices among the weapon rows: 79000 of item01
                // and 550 of item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_06', '齐格弗里德', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 79000, 'item02', 550)");
                // WeaponInfo_07 is one of only two weapon rows inserted with count 1; the other is
                // WeaponInfo_10, and every other weapon starts at 0. Its prices are 600 of item01
                // or 20 of item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_07', '自动步枪', 'UI/2_all_02.ic_assault02', 1, 1, 'Assault rifle', 'item01', 600, 'item02', 20)");
                // WeaponInfo_08 through WeaponInfo_28 continue the same layout. Only name, icon,
                // tips and the two price counts vary, while count_limit stays at 1 and the price
                // IDs stay item01 and item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_08', '微型冲锋枪', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 22000, 'item02', 167)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_09', '宾枪', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 55000, 'item02', 370)");
                // WeaponInfo_10 also starts at count 1. Its 500 of item01 is the lowest item01
                // price among the weapon rows, and its 20 of item02 ties with WeaponInfo_01 and
                // WeaponInfo_07 for the lowest item02 price.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_10', '左轮手枪', 'UI/2_all_02.ic_pistol02', 1, 1, 'Pistol', 'item01', 500, 'item02', 20)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_11', '格洛克', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 15000, 'item02', 137)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_12', '凤凰牌', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 35000, 'item02', 300)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_13', '黄金版', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 34000, 'item02', 249)");
                // WeaponInfo_14 repeats WeaponInfo_04's name string but differs in icon, tips and
                // prices: 24000/187 here against 36000/275 there.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_14', '增强版', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 24000, 'item02', 187)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_15', '金子弹', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 18900, 'item02', 160)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_16', '银子弹', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 45000, 'item02', 375)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_17', '重生', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 15000, 'item02', 124)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_18', '原产地', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 75000, 'item02', 499)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_19', '崩坏', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 13000, 'item02', 107)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_20', '土耳其号', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 18000, 'item02', 120)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_21', '突击步枪', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 65000, 'item02', 375)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_22', '愤怒者', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 25900, 'item02', 172)");
                // WeaponInfo_23 and WeaponInfo_25 share identical prices, 45000 of item01 or 300
                // of item02, but differ in icon and tips. WeaponInfo_16 has the same item01 price
                // of 45000 with a different item02 price of 375.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_23', '巴西号', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 45000, 'item02', 300)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_24', '世界杯号', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 67500, 'item02', 450)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_25', '阿根廷号', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 45000, 'item02', 300)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_26', '德国号', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 30000, 'item02', 200)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_27', '军用步枪', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 19000, 'item02', 149)");
                // WeaponInfo_28 closes the weapon block at 12000 of item01 or 100 of item02. A new
                // weapon row has to be added here and also in the upgrade branch, or only one of
                // the two paths will carry it.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_28', '冲锋号', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 12000, 'item02', 100)");

                // Daily07 follows the weapon rows and shares their count_limit of 1. It has a
                // single price of 999 of item02 with an empty price2 and 0. Its icon path uses a
                // different prefix from the other rows.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Daily07', 'Day 7 Reward', 'UI/weapons.unlock_01', 0, 1, 'Daily Rewards', 'item02', 999, '', 0)");

                // The paint rows come in eleven blocks of five. Each block repeats the same five
                // name/icon pairs in the same order: BATTLE, DESTERT, MARINE, STORM, AMAZON. All
                // fifty-five start at count 0 with count_limit 5, price item02 and no price2; only
                // price_count changes from block to block. In the first block Paint_01 to Paint_05
                // cost 6, 9, 10, 11 and 14 of item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_01', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 6, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_02', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 9, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_03', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 10, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_04', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 11, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_05', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 14, '', 0)");

                // The second block, Paint_06 to Paint_10, costs 9, 12, 13, 15 and 18. Each price
                // is 3 or 4 above the matching slot in the first block: 9−6=3, 12−9=3, 13−10=3,
                // 15−11=4, 18−14=4.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_06', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 9, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_07', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 12, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_08', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 13, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_09', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 15, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_10', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 18, '', 0)");

                // The third block, Paint_11 to Paint_15, costs 19, 26, 29, 33 and 40 of item02.
                // Prices still rise within the block from BATTLE to AMAZON.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_11', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 19, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_12', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 26, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_13', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 29, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_14', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 33, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_15', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 40, '', 0)");

                // The fourth block, Paint_16 to Paint_20, costs 22, 30, 33, 38 and 46. Paint_18 at
                // 33 ties with Paint_14 in the block before, so equal prices across IDs are normal
                // in this data.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_16', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 22, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_17', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 30, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_18', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 33, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_19', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 38, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_20', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 46, '', 0)");

                // The fifth block, Paint_21 to Paint_25, costs 48, 40, 56, 56 and 51. Here MARINE
                // and STORM share 56, and BATTLE costs more than DESTERT. This block matches the
                // ninth block (Paint_41 to Paint_45) in every column except ID.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_21', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 48, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_22', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_23', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 56, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_24', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 56, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_25', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 51, '', 0)");

                // The sixth block, Paint_26 to Paint_30, costs 37, 40, 43, 43 and 60. Paint_30's
                // 60 is the highest paint price in the table.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_26', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 37, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_27', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_28', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 43, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_29', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 43, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_30', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 60, '', 0)");

                // The seventh block, Paint_31 to Paint_35, costs 30, 24, 34, 34 and 31, so the
                // within-block order is not rising here either.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_31', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 30, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_32', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 24, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_33', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 34, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_34', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 34, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_35', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 31, '', 0)");

                // The eighth block, Paint_36 to Paint_40, costs 13, 17, 19, 22 and 26 of item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_36', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 13, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_37', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 17, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_38', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 19, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_39', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 22, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_40', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 26, '', 0)");

                // The ninth block, Paint_41 to Paint_45, repeats the fifth block's 48, 40, 56, 56
                // and 51. Nothing here merges rows with matching values; each ID stays its own
                // row.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_41', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 48, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_42', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_43', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 56, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_44', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 56, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_45', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 51, '', 0)");

                // The tenth block, Paint_46 to Paint_50, costs 12, 16, 18, 21 and 25 of item02.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_46', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 12, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_47', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 16, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_48', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 18, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_49', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 21, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_50', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 25, '', 0)");

                // The eleventh block, Paint_51 to Paint_55, repeats the first block exactly at 6,
                // 9, 10, 11 and 14. Editing a price in one of these duplicated blocks does not
                // change its twin.
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_51', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 6, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_52', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 9, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_53', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 10, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_54', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 11, '', 0)");
                tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_55', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 14, '', 0)");

                // Commits every insert since "begin" in one step. If a statement above throws,
                // control leaves the method before this line is reached.
                tableHelper.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // This branch runs only when ItemInfo already exists. The condition
                // short-circuits: if DbInfo is absent, no version is read; otherwise the first
                // DbInfo row's value goes through int.Parse and is compared with GetVersion(). For
                // example, a stored "3" with GetVersion() returning 4 enters here, while "4" or
                // "5" skips the branch entirely. An empty DbInfo list makes [0] throw, and
                // non-numeric text makes int.Parse throw FormatException, both before anything
                // below runs.
                YxSqliteHelper tableHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // One transaction again wraps every existence check and write. The reads see this
                // transaction's own earlier writes, and all changes commit together at "end".
                tableHelper.ExecuteNonQuery("begin");
                // This pattern repeats for every ID below. SELECT EXISTS returns one cell holding
                // 0 or 1, and the (long) unboxing cast needs that cell to be a boxed long, or it
                // throws InvalidCastException. On 0, the row is inserted with its starting count.
                // On 1, the UPDATE rewrites every column except count, so the stored amount
                // survives the upgrade. For example, an item01 holding 120 keeps 120, while a
                // missing item01 arrives with 3000.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item01')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item01', 'Bucks', 'UI/2_all_01.im_money', 3000, 99999999, 'Bucks', 'item01', 1, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item01', name='Bucks', icon='UI/2_all_01.im_money', count_limit=99999999, tips='Bucks', price='item01', price_count=1, price2='', price2_count=0 WHERE ID='item01'");
                // If item02 is absent, it is inserted with count 0. If present, its count stays,
                // while count_limit is reset to 99999999 and its price back to item02 × 1. Setting
                // ID to its own value in the UPDATE leaves the key as it was.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item02')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item02', 'Golds', 'UI/2_all_01.im_gold', 0, 99999999, 'Golds', 'item02', 1, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item02', name='Golds', icon='UI/2_all_01.im_gold', count_limit=99999999, tips='Golds', price='item02', price_count=1, price2='', price2_count=0 WHERE ID='item02'");
                // An existing item03 has count_limit rewritten to 12 but keeps its count. A stored
                // 17 from the first branch therefore stays above the limit after the upgrade.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item03')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item03', 'Energy', 'UI/2_all_01.im_energy', 17, 12, 'Energy', 'item02', 2, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item03', name='Energy', icon='UI/2_all_01.im_energy', count_limit=12, tips='Energy', price='item02', price_count=2, price2='', price2_count=0 WHERE ID='item03'");
                // From item04 through item06, the tips written here differ from the first
                // branch's. The UPDATE rewrites tips, so an upgraded database shows this branch's
                // text on those rows.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item04')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item04', 'Explosive', 'UI/2_all_01.ic_explode_02', 5, 999, 'Bullet will explode after hit the target.', 'item02', 7, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item04', name='Explosive', icon='UI/2_all_01.ic_explode_02', count_limit=999, tips='Bullet will explode after hit the target.', price='item02', price_count=7, price2='', price2_count=0 WHERE ID='item04'");
                // A missing item05 is inserted with count 5. An existing one keeps its own count
                // but gets count_limit 999 and a price of 7 of item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item05')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item05', 'Infinite', 'UI/2_all_01.ic_bullet_01', 5, 999, 'Infinite bullets in the mag.', 'item02', 7, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item05', name='Infinite', icon='UI/2_all_01.ic_bullet_01', count_limit=999, tips='Infinite bullets in the mag.', price='item02', price_count=7, price2='', price2_count=0 WHERE ID='item05'");
                // item06 follows the same rule as item05: count 5 only on insert, and count_limit
                // 999 with a price of 7 of item02 applied either way.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='item06')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('item06', 'Thermal', 'UI/2_all_01.ic_radar_01', 5, 999, 'Mark the target and hit through wall.', 'item02', 7, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='item06', name='Thermal', icon='UI/2_all_01.ic_radar_01', count_limit=999, tips='Mark the target and hit through wall.', price='item02', price_count=7, price2='', price2_count=0 WHERE ID='item06'");
                // The itemexp UPDATE sets icon, price and price2 to empty strings and both price
                // counts to 0. That clears any price an existing row held, while its count and the
                // 99999999 limit are untouched apart from the limit being rewritten.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='itemexp')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('itemexp', 'Exp', '', 0, 99999999, 'exp', '', 0, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='itemexp', name='Exp', icon='', count_limit=99999999, tips='exp', price='', price_count=0, price2='', price2_count=0 WHERE ID='itemexp'");

                // The weapon checks run in ID order from WeaponInfo_01 to WeaponInfo_28. Each
                // check reads only its own ID, so the order carries no dependency. Every UPDATE
                // rewrites name, so existing rows take this branch's name text. WeaponInfo_01 is
                // set to 3000 of item01 or 20 of item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_01')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_01', 'Kar98k', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 3000, 'item02', 20)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_01', name='Kar98k', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=3000, price2='item02', price2_count=20 WHERE ID='WeaponInfo_01'");
                // An existing WeaponInfo_02 has its prices reset to 7800 of item01 and 74 of
                // item02, while the count it already holds is kept.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_02')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_02', 'AWM40', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 7800, 'item02', 74)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_02', name='AWM40', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=7800, price2='item02', price2_count=74 WHERE ID='WeaponInfo_02'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_03')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_03', 'SVD', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 25000, 'item02', 210)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_03', name='SVD', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=25000, price2='item02', price2_count=210 WHERE ID='WeaponInfo_03'");
                // In this branch WeaponInfo_04 and WeaponInfo_14 receive different name text.
                // After an upgrade they no longer share a name as they did when first seeded.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_04')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_04', 'XM2010', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 36000, 'item02', 275)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_04', name='XM2010', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=36000, price2='item02', price2_count=275 WHERE ID='WeaponInfo_04'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_05')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_05', 'Barrett', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 65000, 'item02', 495)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_05', name='Barrett', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=65000, price2='item02', price2_count=495 WHERE ID='WeaponInfo_05'");
                // WeaponInfo_06 keeps the top prices of 79000 and 550 on both insert and update.
                // Both must be edited in this branch and the first branch together to stay
                // consistent.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_06')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_06', 'Siegfried', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 79000, 'item02', 550)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_06', name='Siegfried', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=79000, price2='item02', price2_count=550 WHERE ID='WeaponInfo_06'");
                // WeaponInfo_07 starts at count 1 only when the row is missing. An existing row
                // keeps whatever count it holds, 0 included, because count is absent from the
                // UPDATE.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_07')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_07', 'AK-47', 'UI/2_all_02.ic_assault02', 1, 1, 'Assault rifle', 'item01', 600, 'item02', 20)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_07', name='AK-47', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=600, price2='item02', price2_count=20 WHERE ID='WeaponInfo_07'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_08')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_08', 'FN-P90', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 22000, 'item02', 167)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_08', name='FN-P90', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=22000, price2='item02', price2_count=167 WHERE ID='WeaponInfo_08'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_09')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_09', 'M4A4', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 55000, 'item02', 370)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_09', name='M4A4', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=55000, price2='item02', price2_count=370 WHERE ID='WeaponInfo_09'");
                // WeaponInfo_10 follows the same rule as WeaponInfo_07: count 1 on insert only,
                // with prices of 500 of item01 and 20 of item02 written either way.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_10')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_10', 'M29', 'UI/2_all_02.ic_pistol02', 1, 1, 'Pistol', 'item01', 500, 'item02', 20)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_10', name='M29', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=500, price2='item02', price2_count=20 WHERE ID='WeaponInfo_10'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_11')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_11', 'Glock', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 15000, 'item02', 137)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_11', name='Glock', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=15000, price2='item02', price2_count=137 WHERE ID='WeaponInfo_11'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_12')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_12', 'Phoenix', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 35000, 'item02', 300)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_12', name='Phoenix', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=35000, price2='item02', price2_count=300 WHERE ID='WeaponInfo_12'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_13')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_13', 'SVD-Golden', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 34000, 'item02', 249)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_13', name='SVD-Golden', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=34000, price2='item02', price2_count=249 WHERE ID='WeaponInfo_13'");
                // An existing WeaponInfo_14 is reset to 24000 of item01 or 187 of item02. Its
                // count_limit is rewritten to 1 like every other weapon row in this branch.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_14')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_14', 'AK-Golden', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 24000, 'item02', 187)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_14', name='AK-Golden', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=24000, price2='item02', price2_count=187 WHERE ID='WeaponInfo_14'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_15')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_15', 'Golden Bullet', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 18900, 'item02', 160)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_15', name='Golden Bullet', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=18900, price2='item02', price2_count=160 WHERE ID='WeaponInfo_15'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_16')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_16', 'Silver Bullet', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 45000, 'item02', 375)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_16', name='Silver Bullet', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=45000, price2='item02', price2_count=375 WHERE ID='WeaponInfo_16'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_17')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_17', 'M98-Reborn', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 15000, 'item02', 124)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_17', name='M98-Reborn', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=15000, price2='item02', price2_count=124 WHERE ID='WeaponInfo_17'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_18')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_18', 'M14-Origin', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 75000, 'item02', 499)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_18', name='M14-Origin', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=75000, price2='item02', price2_count=499 WHERE ID='WeaponInfo_18'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_19')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_19', 'Desert Eagle', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 13000, 'item02', 107)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_19', name='Desert Eagle', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=13000, price2='item02', price2_count=107 WHERE ID='WeaponInfo_19'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_20')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_20', 'JNG-90', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 18000, 'item02', 120)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_20', name='JNG-90', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=18000, price2='item02', price2_count=120 WHERE ID='WeaponInfo_20'");
                // WeaponInfo_21 is set to 65000 of item01 or 375 of item02. Its item01 price
                // equals WeaponInfo_05's while its item02 price does not.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_21')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_21', 'SCAR-L', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 65000, 'item02', 375)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_21', name='SCAR-L', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=65000, price2='item02', price2_count=375 WHERE ID='WeaponInfo_21'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_22')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_22', 'Fury', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 25900, 'item02', 172)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_22', name='Fury', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=25900, price2='item02', price2_count=172 WHERE ID='WeaponInfo_22'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_23')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_23', 'Brazil 2018', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 45000, 'item02', 300)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_23', name='Brazil 2018', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=45000, price2='item02', price2_count=300 WHERE ID='WeaponInfo_23'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_24')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_24', 'World Cup', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 67500, 'item02', 450)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_24', name='World Cup', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=67500, price2='item02', price2_count=450 WHERE ID='WeaponInfo_24'");
                // WeaponInfo_25 has the same prices as WeaponInfo_23, 45000 of item01 or 300 of
                // item02. Only name, icon and tips separate the two rows.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_25')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_25', 'Argentina 2018', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 45000, 'item02', 300)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_25', name='Argentina 2018', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=45000, price2='item02', price2_count=300 WHERE ID='WeaponInfo_25'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_26')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_26', 'German 2018', 'UI/2_all_02.ic_pistol02', 0, 1, 'Pistol', 'item01', 30000, 'item02', 200)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_26', name='German 2018', icon='UI/2_all_02.ic_pistol02', count_limit=1, tips='Pistol', price='item01', price_count=30000, price2='item02', price2_count=200 WHERE ID='WeaponInfo_26'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_27')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_27', 'M24', 'UI/2_all_02.ic_sniper02', 0, 1, 'Sniper rifle', 'item01', 19000, 'item02', 149)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_27', name='M24', icon='UI/2_all_02.ic_sniper02', count_limit=1, tips='Sniper rifle', price='item01', price_count=19000, price2='item02', price2_count=149 WHERE ID='WeaponInfo_27'");
                // WeaponInfo_28, at 12000 of item01 or 100 of item02, is the last weapon check.
                // IDs that exist in the table but are not listed anywhere in this branch are
                // neither updated nor deleted.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='WeaponInfo_28')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('WeaponInfo_28', 'MP5', 'UI/2_all_02.ic_assault02', 0, 1, 'Assault rifle', 'item01', 12000, 'item02', 100)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='WeaponInfo_28', name='MP5', icon='UI/2_all_02.ic_assault02', count_limit=1, tips='Assault rifle', price='item01', price_count=12000, price2='item02', price2_count=100 WHERE ID='WeaponInfo_28'");

                // Daily07 gets a price of 999 of item02 and count_limit 1 on both insert and
                // update. The empty price2 with 0 matches the first branch, so an upgrade changes
                // nothing here except restoring any altered values.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Daily07')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Daily07', 'Day 7 Reward', 'UI/weapons.unlock_01', 0, 1, 'Daily Rewards', 'item02', 999, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Daily07', name='Day 7 Reward', icon='UI/weapons.unlock_01', count_limit=1, tips='Daily Rewards', price='item02', price_count=999, price2='', price2_count=0 WHERE ID='Daily07'");


                // The paint checks cover Paint_01 to Paint_55 with the same prices as the first
                // branch, block for block. On update, count_limit is reset to 5 and price2 cleared
                // while count is kept. Paint_01 costs 6 of item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_01')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_01', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 6, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_01', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=6, price2='', price2_count=0 WHERE ID='Paint_01'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_02')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_02', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 9, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_02', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=9, price2='', price2_count=0 WHERE ID='Paint_02'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_03')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_03', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 10, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_03', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=10, price2='', price2_count=0 WHERE ID='Paint_03'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_04')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_04', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 11, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_04', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=11, price2='', price2_count=0 WHERE ID='Paint_04'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_05')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_05', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 14, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_05', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=14, price2='', price2_count=0 WHERE ID='Paint_05'");

                // The second paint block, Paint_06 to Paint_10, is priced 9, 12, 13, 15 and 18 of
                // item02, the same as at creation.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_06')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_06', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 9, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_06', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=9, price2='', price2_count=0 WHERE ID='Paint_06'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_07')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_07', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 12, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_07', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=12, price2='', price2_count=0 WHERE ID='Paint_07'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_08')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_08', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 13, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_08', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=13, price2='', price2_count=0 WHERE ID='Paint_08'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_09')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_09', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 15, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_09', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=15, price2='', price2_count=0 WHERE ID='Paint_09'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_10')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_10', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 18, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_10', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=18, price2='', price2_count=0 WHERE ID='Paint_10'");

                // The third paint block, Paint_11 to Paint_15, is priced 19, 26, 29, 33 and 40. An
                // existing row's count, up to its limit of 5 or beyond, is left as stored.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_11')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_11', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 19, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_11', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=19, price2='', price2_count=0 WHERE ID='Paint_11'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_12')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_12', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 26, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_12', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=26, price2='', price2_count=0 WHERE ID='Paint_12'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_13')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_13', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 29, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_13', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=29, price2='', price2_count=0 WHERE ID='Paint_13'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_14')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_14', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 33, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_14', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=33, price2='', price2_count=0 WHERE ID='Paint_14'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_15')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_15', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 40, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_15', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=40, price2='', price2_count=0 WHERE ID='Paint_15'");

                // The fourth paint block, Paint_16 to Paint_20, is priced 22, 30, 33, 38 and 46 of
                // item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_16')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_16', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 22, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_16', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=22, price2='', price2_count=0 WHERE ID='Paint_16'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_17')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_17', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 30, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_17', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=30, price2='', price2_count=0 WHERE ID='Paint_17'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_18')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_18', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 33, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_18', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=33, price2='', price2_count=0 WHERE ID='Paint_18'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_19')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_19', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 38, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_19', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=38, price2='', price2_count=0 WHERE ID='Paint_19'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_20')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_20', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 46, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_20', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=46, price2='', price2_count=0 WHERE ID='Paint_20'");


                // The fifth paint block, Paint_21 to Paint_25, is priced 48, 40, 56, 56 and 51,
                // matching Paint_41 to Paint_45 further down.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_21')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_21', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 48, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_21', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=48, price2='', price2_count=0 WHERE ID='Paint_21'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_22')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_22', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_22', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=40, price2='', price2_count=0 WHERE ID='Paint_22'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_23')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_23', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 56, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_23', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=56, price2='', price2_count=0 WHERE ID='Paint_23'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_24')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_24', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 56, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_24', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=56, price2='', price2_count=0 WHERE ID='Paint_24'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_25')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_25', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 51, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_25', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=51, price2='', price2_count=0 WHERE ID='Paint_25'");

                // The sixth paint block, Paint_26 to Paint_30, is priced 37, 40, 43, 43 and 60 of
                // item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_26')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_26', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 37, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_26', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=37, price2='', price2_count=0 WHERE ID='Paint_26'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_27')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_27', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_27', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=40, price2='', price2_count=0 WHERE ID='Paint_27'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_28')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_28', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 43, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_28', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=43, price2='', price2_count=0 WHERE ID='Paint_28'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_29')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_29', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 43, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_29', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=43, price2='', price2_count=0 WHERE ID='Paint_29'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_30')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_30', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 60, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_30', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=60, price2='', price2_count=0 WHERE ID='Paint_30'");


                // The seventh paint block, Paint_31 to Paint_35, is priced 30, 24, 34, 34 and 31.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_31')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_31', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 30, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_31', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=30, price2='', price2_count=0 WHERE ID='Paint_31'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_32')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_32', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 24, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_32', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=24, price2='', price2_count=0 WHERE ID='Paint_32'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_33')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_33', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 34, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_33', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=34, price2='', price2_count=0 WHERE ID='Paint_33'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_34')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_34', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 34, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_34', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=34, price2='', price2_count=0 WHERE ID='Paint_34'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_35')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_35', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 31, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_35', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=31, price2='', price2_count=0 WHERE ID='Paint_35'");


                // The eighth paint block, Paint_36 to Paint_40, is priced 13, 17, 19, 22 and 26 of
                // item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_36')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_36', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 13, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_36', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=13, price2='', price2_count=0 WHERE ID='Paint_36'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_37')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_37', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 17, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_37', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=17, price2='', price2_count=0 WHERE ID='Paint_37'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_38')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_38', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 19, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_38', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=19, price2='', price2_count=0 WHERE ID='Paint_38'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_39')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_39', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 22, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_39', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=22, price2='', price2_count=0 WHERE ID='Paint_39'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_40')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_40', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 26, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_40', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=26, price2='', price2_count=0 WHERE ID='Paint_40'");


                // The ninth paint block, Paint_41 to Paint_45, is priced 48, 40, 56, 56 and 51.
                // Each ID gets its own EXISTS check, so the duplicate values do not collapse these
                // rows into the fifth block's.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_41')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_41', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 48, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_41', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=48, price2='', price2_count=0 WHERE ID='Paint_41'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_42')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_42', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 40, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_42', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=40, price2='', price2_count=0 WHERE ID='Paint_42'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_43')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_43', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 56, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_43', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=56, price2='', price2_count=0 WHERE ID='Paint_43'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_44')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_44', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 56, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_44', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=56, price2='', price2_count=0 WHERE ID='Paint_44'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_45')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_45', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 51, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_45', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=51, price2='', price2_count=0 WHERE ID='Paint_45'");


                // The tenth paint block, Paint_46 to Paint_50, is priced 12, 16, 18, 21 and 25 of
                // item02.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_46')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_46', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 12, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_46', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=12, price2='', price2_count=0 WHERE ID='Paint_46'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_47')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_47', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 16, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_47', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=16, price2='', price2_count=0 WHERE ID='Paint_47'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_48')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_48', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 18, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_48', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=18, price2='', price2_count=0 WHERE ID='Paint_48'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_49')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_49', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 21, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_49', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=21, price2='', price2_count=0 WHERE ID='Paint_49'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_50')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_50', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 25, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_50', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=25, price2='', price2_count=0 WHERE ID='Paint_50'");


                // The eleventh paint block, Paint_51 to Paint_55, is priced 6, 9, 10, 11 and 14,
                // the same as Paint_01 to Paint_05.
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_51')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_51', 'BATTLE', 'UI/2_all_01.im_pic_03_2', 0, 5, 'BATTLE', 'item02', 6, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_51', name='BATTLE', icon='UI/2_all_01.im_pic_03_2', count_limit=5, tips='BATTLE', price='item02', price_count=6, price2='', price2_count=0 WHERE ID='Paint_51'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_52')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_52', 'DESTERT', 'UI/2_all_01.im_pic_04_2', 0, 5, 'DESTERT', 'item02', 9, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_52', name='DESTERT', icon='UI/2_all_01.im_pic_04_2', count_limit=5, tips='DESTERT', price='item02', price_count=9, price2='', price2_count=0 WHERE ID='Paint_52'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_53')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_53', 'MARINE', 'UI/2_all_01.im_pic_06_2', 0, 5, 'MARINE', 'item02', 10, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_53', name='MARINE', icon='UI/2_all_01.im_pic_06_2', count_limit=5, tips='MARINE', price='item02', price_count=10, price2='', price2_count=0 WHERE ID='Paint_53'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_54')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_54', 'STORM', 'UI/2_all_01.im_pic_02_2', 0, 5, 'STORM', 'item02', 11, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_54', name='STORM', icon='UI/2_all_01.im_pic_02_2', count_limit=5, tips='STORM', price='item02', price_count=11, price2='', price2_count=0 WHERE ID='Paint_54'");
                if ((long)(tableHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM ItemInfo WHERE ID='Paint_55')").Rows[0][0]) == 0)
                    tableHelper.ExecuteQuery("REPLACE INTO ItemInfo(ID, name, icon, count, count_limit, tips, price, price_count, price2, price2_count) VALUES ('Paint_55', 'AMAZON', 'UI/2_all_01.im_pic_05_2', 0, 5, 'AMAZON', 'item02', 14, '', 0)");
                else
                    tableHelper.ExecuteQuery("UPDATE ItemInfo SET ID='Paint_55', name='AMAZON', icon='UI/2_all_01.im_pic_05_2', count_limit=5, tips='AMAZON', price='item02', price_count=14, price2='', price2_count=0 WHERE ID='Paint_55'");

                // Commits everything since "begin". Running this branch again leaves the data
                // unchanged, because every ID now exists and each UPDATE writes the same values
                // while keeping count. Whether it does run again depends on DbInfo reaching
                // GetVersion(), which this method does not write.
                tableHelper.ExecuteNonQuery("end");
            }
        }
    }
}
