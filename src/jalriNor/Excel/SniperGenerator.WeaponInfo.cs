/*
 * Brings the WeaponInfo table of an SQLite database in line with a weapon catalogue written out as
 * literal SQL. The catalogue has 28 IDs in three types, and each type has its own weapon_order
 * range: 1001 to 1013, 2001 to 2007 and 3001 to 3008. The IOrm interface is used only to test for
 * tables, create WeaponInfo and read DbInfo. Every write goes through the lower-level helper taken
 * from the concrete ORM object. A new table gets all 28 rows in one transaction. An outdated table
 * first gains any missing columns, then each ID is probed and either inserted or overwritten, all
 * inside one transaction, with the stored version read from the first DbInfo row as an integer.
 */
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{ 
	public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Brings the WeaponInfo table up to the current weapon catalogue. There are three
        /// outcomes. A missing table is created and seeded. An existing table is patched and
        /// upserted only when DbInfo is missing or holds a version below GetVersion(). Otherwise
        /// nothing is written. This method never writes the new version number to DbInfo, so a
        /// caller must do that afterwards. If it doesn't, the update branch runs again on every
        /// call.
        /// </summary>
        public void GenerateWeaponInfo(IOrm sqliteHelper)
        {
            // bFirstCreate is true only when this call created the table. A table that already
            // existed never takes the seeding branch, even if it is empty.
            bool bFirstCreate = false;
            // Only whether the ORM finds a WeaponInfo table picks the branch here, and the table's
            // columns are not looked at. A table built from an older WeaponInfo shape skips
            // seeding and is brought forward by the ALTER statements in the version branch. An
            // existing but empty table is filled there through the insert path for each ID, but
            // only when the version check passes.
            if (!sqliteHelper.IsTableExist<WeaponInfo>())
            {
                // The column set comes from the WeaponInfo type through the ORM. The raw SQL below
                // names its columns by hand, so a renamed or removed property breaks those
                // statements at run time, not at compile time.
                sqliteHelper.CreateTable<WeaponInfo>();
                // This is set only after CreateTable returns. If CreateTable throws, the exception
                // leaves the method with the flag still false and no seed row written.
                bFirstCreate = true;
            }

            // The seed rows store the first set of display names. The update branch writes a
            // second set of names for the same IDs. A freshly created table keeps the seed names
            // until a later version bump runs the update branch.
            if (bFirstCreate)
            {
                // This cast ties the method to one IOrm implementation. With any other
                // implementation, "as" yields null and the member access throws
                // NullReferenceException before anything is written.
                YxSqliteHelper yxHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // "begin" and "end" are SQLite's BEGIN TRANSACTION and END (COMMIT). All seed rows
                // commit together. Without them, each statement runs in its own autocommit
                // transaction, which is much slower. The two calls must stay paired: an exception
                // between them leaves the transaction open on this connection.
                yxHelper.ExecuteNonQuery("begin");
                // REPLACE INTO acts like INSERT unless a uniqueness constraint conflicts. In that
                // case the old row is deleted and the new one inserted whole. On a table created
                // moments ago there is nothing to conflict with. Column order in the list must
                // match the VALUES order exactly, because the values are positional.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_01', '毛瑟步枪', 1001, 'True', 1, 0, 91, 20, 30, 40, 20, 1, 2.5, 'sniper_rifle_01_all', 'Camera_sniper_01_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', '')");
                // VIP is 0 for most rows. Only WeaponInfo_20 (2), WeaponInfo_21 (5) and
                // WeaponInfo_22 (3) carry a non-zero value. Any change here must be repeated in
                // both the insert and the UPDATE for that ID in the update branch.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_20', '土耳其号', 1003, 'True', 1, 2, 116, 25, 35, 45, 35, 3, 2.0, 'sniper_rifle_09_all', 'Camera_sniper_09_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part,sniper_part_03')");
                // Every seed row has the same rating_init, damage, reload, zoom, stability, cart
                // and fire_rate as the insert and the UPDATE for its ID in the version branch. A
                // stat change must be made in all three statements, or fresh and upgraded
                // databases will hold different numbers. WeaponInfo_02 has weapon_order 1002, one
                // below WeaponInfo_20's 1003, even though it is written after it.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_02', '绝地求生', 1002, 'True', 1, 0, 101, 23, 33, 35, 30, 2, 2.1, 'sniper_rifle_02_all', 'Camera_sniper_02_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', '')");
                // camera_id follows the model's number but drops its letter suffix: model
                // sniper_rifle_08B_all pairs with Camera_sniper_08_all. The same pattern gives
                // WeaponInfo_13 (03A), WeaponInfo_18 (07C), WeaponInfo_23 (04B) and WeaponInfo_24
                // (04A) the camera of their base number.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_17', '重生', 1005, 'True', 1, 0, 120, 30, 35, 45, 35, 2, 2.0, 'sniper_rifle_08B_all', 'Camera_sniper_08_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part_02')");
                // WeaponInfo_03 has weapon_order 1006 and damage 40. Its camera,
                // Camera_sniper_03_all, is shared with WeaponInfo_13. Its download_url is the
                // single name 'sniper_part', which 8 of the 13 type 1 rows carry.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_03', '经典款', 1006, 'True', 1, 0, 145, 40, 38, 56, 38, 4, 1.8, 'sniper_rifle_03_all', 'Camera_sniper_03_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // weapon_order jumps from 1006 to 1008 here. WeaponInfo_23 supplies 1007 later in
                // this transaction, so by the time "end" runs no type 1 value from 1001 to 1013 is
                // unused.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_04', '增强版', 1008, 'True', 1, 0, 155, 42, 45, 60, 32, 5, 1.5, 'sniper_rifle_04_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // WeaponInfo_13 has the same rating_init (155) and damage (42) as WeaponInfo_04,
                // so neither column alone can order these two rows. weapon_order can: 1008 against
                // 1009.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_13', '黄金版', 1009, 'True', 1, 0, 155, 42, 40, 65, 36, 5, 1.6, 'sniper_rifle_03A_all', 'Camera_sniper_03_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // Within each type, rating_init never falls as weapon_order rises. For type 1,
                // orders 1001 to 1013 carry 91, 101, 116, 119, 120, 145, 146, 155, 155, 200, 212,
                // 218 and 229. WeaponInfo_05 sits at 1011 with 212, after WeaponInfo_24 at 1010
                // with 200.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_05', '巴雷特', 1011, 'True', 1, 0, 212, 71, 50, 70, 52, 7, 1.2, 'sniper_rifle_05_all', 'Camera_sniper_05_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // This is the longest download_url of all seed rows: three names joined by commas.
                // The model sniper_rifle_07C_all is paired with the 07 camera.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_18', '原产地', 1012, 'True', 1, 0, 218, 70, 60, 65, 56, 7, 1.3, 'sniper_rifle_07C_all', 'Camera_sniper_07_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part_02,base_texture_01,mask_01')");
                // WeaponInfo_06 is the last type 1 row by weapon_order (1013) and has the highest
                // rating_init (229) and damage (76) of all 28 rows. Its fire_rate of 1.1 is the
                // lowest among type 1 rows, tied with WeaponInfo_24.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_06', '齐格弗里德', 1013, 'True', 1, 0, 229, 76, 62, 64, 56, 9, 1.1, 'sniper_rifle_06_all', 'Camera_sniper_06_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // From here, type 2 and type 3 rows leave icon_id, fire_id1, fire_id2 and
                // download_url as empty strings, not NULL. Code that reads these columns sees ''
                // for them.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_07', '自动步枪', 2001, 'True', 2, 0, 87, 12, 50, 20, 45, 20, 0.15, 'assault_body_01', 'Camera_assault_01_all', '', '', '', '')");
                // WeaponInfo_08 takes 2003 because 2002 belongs to WeaponInfo_28, the last seed
                // statement. Type 2 and type 3 model ids have no '_all' suffix, unlike type 1
                // ones, while their camera ids keep it.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_08', '微型冲锋枪', 2003, 'True', 2, 0, 130, 18, 60, 28, 60, 28, 0.12, 'assault_body_02', 'Camera_assault_02_all', '', '', '', '')");
                // assault_body_01A uses Camera_assault_01_all, the same camera as WeaponInfo_07.
                // fire_rate and the integer columns go in as SQL numbers, but isNewUnlock is the
                // quoted string 'True', so every row stores that column as text.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_14', '金装步枪', 2004, 'True', 2, 0, 131, 20, 55, 28, 68, 30, 0.15, 'assault_body_01A', 'Camera_assault_01_all', '', '', '', '')");
                // WeaponInfo_09 sits at 2006, and 2005 comes from WeaponInfo_25 later in the list.
                // Its fire_rate of 0.1 is the lowest value in the table, shared with WeaponInfo_21
                // and WeaponInfo_25.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_09', '宾枪', 2006, 'True', 2, 0, 173, 26, 78, 35, 62, 35, 0.1, 'assault_body_03', 'Camera_assault_03_all', '', '', '', '')");
                // WeaponInfo_21 closes type 2 at weapon_order 2007. It has the highest type 2
                // rating_init (182) and the largest cart of any row (40).
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_21', '突击步枪', 2007, 'True', 2, 5, 182, 28, 79, 34, 62, 40, 0.1, 'assault_body_05', 'Camera_assault_05_all', '', '', '', '')");
                // Type 3 begins at 3001 with WeaponInfo_10. Its damage of 7 is the lowest of all
                // rows, and its fire_rate of 0.35 is the highest among types 2 and 3.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_10', '左轮手枪', 3001, 'True', 3, 0, 84, 7, 65, 20, 62, 10, 0.35, 'pistol_body_03', 'Camera_pistol_03_all', '', '', '', '')");
                // pistol_body_04B is paired with Camera_pistol_04_all, the same suffix-dropping
                // pattern the sniper rows use. rating_init 97 falls between 84 at 3001 and 110 at
                // 3003.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_19', '崩坏', 3002, 'True', 3, 0, 97, 9, 70, 20, 66, 12, 0.3, 'pistol_body_04B', 'Camera_pistol_04_all', '', '', '', '')");
                // WeaponInfo_11 at 3003 shares Camera_pistol_02_all with WeaponInfo_26, which
                // takes 3005 further down.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_11', '格洛克', 3003, 'True', 3, 0, 110, 12, 70, 24, 68, 16, 0.28, 'pistol_body_02', 'Camera_pistol_02_all', '', '', '', '')");
                // WeaponInfo_15 is the first of three pistols on Camera_pistol_01_all. Their
                // models carry the suffixes A, B and C, on WeaponInfo_15, WeaponInfo_12 and
                // WeaponInfo_16.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_15', '金子弹', 3004, 'True', 3, 0, 119, 15, 75, 20, 65, 20, 0.28, 'pistol_body_01A', 'Camera_pistol_01_all', '', '', '', '')");
                // WeaponInfo_22 sits at 3006, and 3005 stays open until WeaponInfo_26 is inserted.
                // Its fire_rate of 0.28 is shared with WeaponInfo_11 and WeaponInfo_15.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_22', '愤怒者', 3006, 'True', 3, 3, 125, 16, 75, 20, 70, 22, 0.28, 'pistol_body_05', 'Camera_pistol_05_all', '', '', '', '')");
                // WeaponInfo_12 at 3007 uses model pistol_body_01B. Its stability of 82 is second
                // only to WeaponInfo_16's 85, the highest in the table.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_12', '凤凰牌', 3007, 'True', 3, 0, 148, 18, 78, 30, 82, 22, 0.22, 'pistol_body_01B', 'Camera_pistol_01_all', '', '', '', '')");
                // WeaponInfo_16 ends type 3 at 3008, and its rating_init of 153 is the largest
                // among the pistols, in line with rating_init rising along weapon_order.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_16', '银子弹', 3008, 'True', 3, 0, 153, 19, 75, 34, 85, 24, 0.22, 'pistol_body_01C', 'Camera_pistol_01_all', '', '', '', '')");
                // WeaponInfo_23 to WeaponInfo_28 come after the pistols in statement order but
                // take weapon_order values in the middle of each type's range. For example,
                // WeaponInfo_23 uses 1007, between 1006 and 1008.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_23', '巴西号', 1007, 'True', 1, 0, 146, 39, 40, 45, 45, 4, 1.2, 'sniper_rifle_04B_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // WeaponInfo_24 fills 1010, between WeaponInfo_13 (1009) and WeaponInfo_05 (1011).
                // It is the third row on Camera_sniper_04_all, after WeaponInfo_04 and
                // WeaponInfo_23.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_24', '世界杯号', 1010, 'True', 1, 0, 200, 63, 60, 60, 45, 5, 1.1, 'sniper_rifle_04A_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // WeaponInfo_25 fills 2005, between WeaponInfo_14 (2004) and WeaponInfo_09 (2006).
                // Its model assault_body_02A uses the camera of WeaponInfo_08.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_25', '阿根廷号', 2005, 'True', 2, 0, 149, 23, 60, 38, 60, 30, 0.1, 'assault_body_02A', 'Camera_assault_02_all', '', '', '', '')");
                // WeaponInfo_26 supplies 3005, the last free type 3 value, so pistols run from
                // 3001 to 3008 with no gap. Its rating_init of 122 fits between 119 at 3004 and
                // 125 at 3006.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_26', '德国号', 3005, 'True', 3, 0, 122, 16, 70, 18, 70, 22, 0.25, 'pistol_body_02A', 'Camera_pistol_02_all', '', '', '', '')");
                // WeaponInfo_27 fills 1004, between WeaponInfo_20 (1003) and WeaponInfo_17 (1005).
                // It is the only row on Camera_sniper_10_all.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_27', '军用步枪', 1004, 'True', 1, 0, 119, 28, 32, 45, 40, 3, 2.0, 'sniper_rifle_10_all', 'Camera_sniper_10_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
                // WeaponInfo_28 is the 28th and last seed statement and fills 2002, between
                // WeaponInfo_07 (2001) and WeaponInfo_08 (2003). After it, every weapon_order
                // value is used exactly once across the three types.
                yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_28', '冲锋号', 2002, 'True', 2, 0, 91, 14, 48, 25, 50, 18, 0.15, 'assault_body_04', 'Camera_assault_04_all', '', '', '', '')");
                // Commits every seed row at once. Nothing above calls rollback, so if a statement
                // throws, this line is skipped and the open transaction is left to the connection.
                yxHelper.ExecuteNonQuery("end");
			}
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // Same single-implementation cast as in the seeding branch. It throws if the ORM
                // helper is of another type.
                YxSqliteHelper yxHelper = (sqliteHelper as YxSqliteOrmHelper).sqliteHelper;
                // The columns are added before any UPDATE because every UPDATE below sets
                // weapon_order and VIP. Against a table from an older schema, those statements
                // would fail with "no such column" without this step.
                if (!yxHelper.IsColumnExist("WeaponInfo", "weapon_order"))
                {
                    // ADD COLUMN leaves existing rows with NULL in the new column. The per-ID
                    // UPDATEs then fill it, but only for the IDs listed below. Any other row keeps
                    // NULL.
                    yxHelper.ExecuteQuery("ALTER TABLE WeaponInfo ADD COLUMN weapon_order INTEGER");
                }
                // This is checked separately from weapon_order. A table that already has one of
                // the two columns gains only the other, and a table that has both goes straight to
                // the transaction.
                if (!yxHelper.IsColumnExist("WeaponInfo", "VIP"))
                {
                    // Both ALTER statements run before the "begin" below, so any column they add
                    // is kept even if the transaction that follows never reaches "end".
                    yxHelper.ExecuteQuery("ALTER TABLE WeaponInfo ADD COLUMN VIP INTEGER");
                }

                // Wraps all the existence checks, inserts and updates in one transaction, so the
                // catalogue is committed as a whole when "end" runs.
                yxHelper.ExecuteNonQuery("begin");
				// SELECT EXISTS returns 0 or 1 in a single row and column. The result comes back
				// boxed, and the (long) cast unboxes it, so it only works when the provider
				// returns a 64-bit integer. Unboxing a boxed value to any other numeric type
				// throws InvalidCastException.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_01')").Rows[0][0] == 0)
				{
					// The REPLACE here only runs when the ID was just shown to be absent, so it
					// behaves as a plain insert. New rows get isNewUnlock 'True', the same as on
					// first creation.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_01', 'Kar98k', 1001, 'True', 1, 0, 91, 20, 30, 40, 20, 1, 2.5, 'sniper_rifle_01_all', 'Camera_sniper_01_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', '')");
				}
				else
                {
					// The UPDATE lists every column except isNewUnlock. A row that already exists
					// keeps its stored isNewUnlock value, while its stats and asset ids are
					// overwritten. Setting ID to the value matched in WHERE changes nothing.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_01', name='Kar98k', weapon_order=1001, type=1, VIP=0, rating_init=91, damage=20, reload=30, zoom=40, stability=20, cart=1, fire_rate=2.5, model_id='sniper_rifle_01_all', camera_id='Camera_sniper_01_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='' WHERE ID='WeaponInfo_01'");
				}
				// The 28 ID blocks are independent of each other. Each block reads and writes only
				// its own ID, so their order decides only the order in which statements reach
				// SQLite, not the final contents.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_20')").Rows[0][0] == 0)
				{
					// The probe just above found no such row, so this adds WeaponInfo_20 with
					// download_url 'sniper_part,sniper_part_03': two names joined by a comma with
					// no space, exactly as in its seed row.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_20', 'JNG-90', 1003, 'True', 1, 2, 116, 25, 35, 45, 35, 3, 2.0, 'sniper_rifle_09_all', 'Camera_sniper_09_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part,sniper_part_03')");
				}
				else
                {
					// The VIP=2 value must match the insert just above, as well as the seed row
					// for WeaponInfo_20.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_20', name='JNG-90', weapon_order=1003, type=1, VIP=2, rating_init=116, damage=25, reload=35, zoom=45, stability=35, cart=3, fire_rate=2.0, model_id='sniper_rifle_09_all', camera_id='Camera_sniper_09_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part,sniper_part_03' WHERE ID='WeaponInfo_20'");
				}
				// Each ID is written into the SQL text as a literal, so a probe and the two
				// statements it chooses between must name the same ID. Otherwise one weapon is
				// checked and another is inserted or updated.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_02')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_02 with an empty download_url. The UPDATE below writes
					// the same '', so both paths leave the column the same.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_02', 'AWM40', 1002, 'True', 1, 0, 101, 23, 33, 35, 30, 2, 2.1, 'sniper_rifle_02_all', 'Camera_sniper_02_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', '')");
				}
				else
                {
					// Overwrites WeaponInfo_02 with the stats of its seed row: rating_init 101,
					// damage 23, fire_rate 2.1.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_02', name='AWM40', weapon_order=1002, type=1, VIP=0, rating_init=101, damage=23, reload=33, zoom=35, stability=30, cart=2, fire_rate=2.1, model_id='sniper_rifle_02_all', camera_id='Camera_sniper_02_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='' WHERE ID='WeaponInfo_02'");
				}
				// Probe for WeaponInfo_17, the type 1 row at weapon_order 1005.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_17')").Rows[0][0] == 0)
				{
					// Adds WeaponInfo_17 with download_url 'sniper_part_02', a name that also
					// opens WeaponInfo_18's three-part list.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_17', 'M98-Reborn', 1005, 'True', 1, 0, 120, 30, 35, 45, 35, 2, 2.0, 'sniper_rifle_08B_all', 'Camera_sniper_08_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part_02')");
				}
				else
                {
					// model_id and camera_id are rewritten too, so every version bump resets the
					// stored model and camera for WeaponInfo_17 to sniper_rifle_08B_all and
					// Camera_sniper_08_all.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_17', name='M98-Reborn', weapon_order=1005, type=1, VIP=0, rating_init=120, damage=30, reload=35, zoom=45, stability=35, cart=2, fire_rate=2.0, model_id='sniper_rifle_08B_all', camera_id='Camera_sniper_08_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part_02' WHERE ID='WeaponInfo_17'");
				}
				// Probe for WeaponInfo_03, at weapon_order 1006.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_03')").Rows[0][0] == 0)
				{
					// Numbers such as fire_rate 1.8 are written as SQL numeric literals, while
					// every id and name sits in single quotes. A new value that contains a quote
					// character must have it doubled, or the statement will not parse.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_03', 'SVD', 1006, 'True', 1, 0, 145, 40, 38, 56, 38, 4, 1.8, 'sniper_rifle_03_all', 'Camera_sniper_03_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// An UPDATE whose WHERE matches no row changes nothing and raises no error.
					// That is why the existence probe, not this statement, decides whether a row
					// gets created.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_03', name='SVD', weapon_order=1006, type=1, VIP=0, rating_init=145, damage=40, reload=38, zoom=56, stability=38, cart=4, fire_rate=1.8, model_id='sniper_rifle_03_all', camera_id='Camera_sniper_03_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_03'");
				}
				// Probe for WeaponInfo_04, at weapon_order 1008.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_04')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_04 at 1008. Together with WeaponInfo_23 at 1007, inserted
					// or updated further down, the run 1006, 1007, 1008 is complete once the
					// transaction commits.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_04', 'XM2010', 1008, 'True', 1, 0, 155, 42, 45, 60, 32, 5, 1.5, 'sniper_rifle_04_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// The insert names 19 columns and this UPDATE 18. The one left out is
					// isNewUnlock.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_04', name='XM2010', weapon_order=1008, type=1, VIP=0, rating_init=155, damage=42, reload=45, zoom=60, stability=32, cart=5, fire_rate=1.5, model_id='sniper_rifle_04_all', camera_id='Camera_sniper_04_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_04'");
				}
				// Probe for WeaponInfo_13, at weapon_order 1009.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_13')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_13 with model sniper_rifle_03A_all on
					// Camera_sniper_03_all, the camera WeaponInfo_03 also uses.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_13', 'SVD-Golden', 1009, 'True', 1, 0, 155, 42, 40, 65, 36, 5, 1.6, 'sniper_rifle_03A_all', 'Camera_sniper_03_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// Its rating_init of 155 equals WeaponInfo_04's, so only weapon_order (1009
					// against 1008) places it after that row.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_13', name='SVD-Golden', weapon_order=1009, type=1, VIP=0, rating_init=155, damage=42, reload=40, zoom=65, stability=36, cart=5, fire_rate=1.6, model_id='sniper_rifle_03A_all', camera_id='Camera_sniper_03_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_13'");
				}
				// Probe for WeaponInfo_05, at weapon_order 1011.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_05')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_05 with damage 71 and cart 7. WeaponInfo_18 has the same
					// cart and damage 70.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_05', 'Barrett', 1011, 'True', 1, 0, 212, 71, 50, 70, 52, 7, 1.2, 'sniper_rifle_05_all', 'Camera_sniper_05_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// weapon_order 1011 keeps WeaponInfo_05 after WeaponInfo_24 (1010), even
					// though WeaponInfo_24 is only handled near the end of this transaction.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_05', name='Barrett', weapon_order=1011, type=1, VIP=0, rating_init=212, damage=71, reload=50, zoom=70, stability=52, cart=7, fire_rate=1.2, model_id='sniper_rifle_05_all', camera_id='Camera_sniper_05_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_05'");
				}
				// Probe for WeaponInfo_18, at weapon_order 1012.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_18')").Rows[0][0] == 0)
				{
					// download_url may list several parts. Here it holds three comma-separated
					// names, and the string is stored exactly as written.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_18', 'M14-Origin', 1012, 'True', 1, 0, 218, 70, 60, 65, 56, 7, 1.3, 'sniper_rifle_07C_all', 'Camera_sniper_07_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part_02,base_texture_01,mask_01')");
				}
				else
                {
					// Every version bump writes the three-part download_url back, so any other
					// value stored for WeaponInfo_18 is replaced.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_18', name='M14-Origin', weapon_order=1012, type=1, VIP=0, rating_init=218, damage=70, reload=60, zoom=65, stability=56, cart=7, fire_rate=1.3, model_id='sniper_rifle_07C_all', camera_id='Camera_sniper_07_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part_02,base_texture_01,mask_01' WHERE ID='WeaponInfo_18'");
				}
				// Probe for WeaponInfo_06, the highest type 1 weapon_order (1013).
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_06')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_06 with the largest rating_init (229) and damage (76) in
					// the catalogue.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_06', 'Siegfried', 1013, 'True', 1, 0, 229, 76, 62, 64, 56, 9, 1.1, 'sniper_rifle_06_all', 'Camera_sniper_06_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// At this point 10 of the 13 type 1 IDs have been handled. WeaponInfo_23,
					// WeaponInfo_24 and WeaponInfo_27 follow near the end.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_06', name='Siegfried', weapon_order=1013, type=1, VIP=0, rating_init=229, damage=76, reload=62, zoom=64, stability=56, cart=9, fire_rate=1.1, model_id='sniper_rifle_06_all', camera_id='Camera_sniper_06_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_06'");
				}
				// The type 2 rows start here. Their UPDATEs also reset icon_id, fire_id1, fire_id2
				// and download_url to ''. Any value stored in those columns for these IDs is
				// cleared on each version bump.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_07')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_07 at 2001, the first type 2 value, with the four asset
					// columns as empty strings.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_07', 'AK-47', 2001, 'True', 2, 0, 87, 12, 50, 20, 45, 20, 0.15, 'assault_body_01', 'Camera_assault_01_all', '', '', '', '')");
				}
				else
                {
					// model_id assault_body_01 has no '_all' suffix, while camera_id
					// Camera_assault_01_all has one, the same as in the seed row.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_07', name='AK-47', weapon_order=2001, type=2, VIP=0, rating_init=87, damage=12, reload=50, zoom=20, stability=45, cart=20, fire_rate=0.15, model_id='assault_body_01', camera_id='Camera_assault_01_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_07'");
				}
				// Probe for WeaponInfo_08, at weapon_order 2003.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_08')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_08. Its fire_rate of 0.12 lies between the 0.1 and 0.15
					// used by the other type 2 rows.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_08', 'FN-P90', 2003, 'True', 2, 0, 130, 18, 60, 28, 60, 28, 0.12, 'assault_body_02', 'Camera_assault_02_all', '', '', '', '')");
				}
				else
                {
					// Overwrites WeaponInfo_08 with reload 60, zoom 28, stability 60 and cart 28,
					// the same numbers as its seed row.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_08', name='FN-P90', weapon_order=2003, type=2, VIP=0, rating_init=130, damage=18, reload=60, zoom=28, stability=60, cart=28, fire_rate=0.12, model_id='assault_body_02', camera_id='Camera_assault_02_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_08'");
				}
				// Probe for WeaponInfo_14, at weapon_order 2004.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_14')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_14 with model assault_body_01A, sharing
					// Camera_assault_01_all with WeaponInfo_07.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_14', 'AK-Golden', 2004, 'True', 2, 0, 131, 20, 55, 28, 68, 30, 0.15, 'assault_body_01A', 'Camera_assault_01_all', '', '', '', '')");
				}
				else
                {
					// rating_init 131 is just above WeaponInfo_08's 130, which keeps rating_init
					// rising from 2003 to 2004.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_14', name='AK-Golden', weapon_order=2004, type=2, VIP=0, rating_init=131, damage=20, reload=55, zoom=28, stability=68, cart=30, fire_rate=0.15, model_id='assault_body_01A', camera_id='Camera_assault_01_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_14'");
				}
				// Probe for WeaponInfo_09, at weapon_order 2006.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_09')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_09. Its reload of 78 is the highest type 2 value after
					// WeaponInfo_21's 79.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_09', 'M4A4', 2006, 'True', 2, 0, 173, 26, 78, 35, 62, 35, 0.1, 'assault_body_03', 'Camera_assault_03_all', '', '', '', '')");
				}
				else
                {
					// WeaponInfo_09 keeps 2006 and leaves 2005 to WeaponInfo_25, which is probed
					// later in this transaction.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_09', name='M4A4', weapon_order=2006, type=2, VIP=0, rating_init=173, damage=26, reload=78, zoom=35, stability=62, cart=35, fire_rate=0.1, model_id='assault_body_03', camera_id='Camera_assault_03_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_09'");
				}
				// Probe for WeaponInfo_21, the last type 2 row by weapon_order (2007).
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_21')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_21 with cart 40, the largest cart of any row.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_21', 'SCAR-L', 2007, 'True', 2, 5, 182, 28, 79, 34, 62, 40, 0.1, 'assault_body_05', 'Camera_assault_05_all', '', '', '', '')");
				}
				else
                {
					// WeaponInfo_21 is the only type 2 row with a non-zero VIP (5). This must stay
					// in step with its insert and its seed row.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_21', name='SCAR-L', weapon_order=2007, type=2, VIP=5, rating_init=182, damage=28, reload=79, zoom=34, stability=62, cart=40, fire_rate=0.1, model_id='assault_body_05', camera_id='Camera_assault_05_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_21'");
				}
				// The type 3 rows start here. weapon_order runs from 3001 to 3008, with 3005
				// supplied by WeaponInfo_26 further down.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_10')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_10 at 3001 with damage 7, the smallest damage in the
					// catalogue.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_10', 'M29', 3001, 'True', 3, 0, 84, 7, 65, 20, 62, 10, 0.35, 'pistol_body_03', 'Camera_pistol_03_all', '', '', '', '')");
				}
				else
                {
					// fire_rate 0.35 is the largest value among type 2 and type 3 rows. Type 1
					// rows all use 1.1 or more.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_10', name='M29', weapon_order=3001, type=3, VIP=0, rating_init=84, damage=7, reload=65, zoom=20, stability=62, cart=10, fire_rate=0.35, model_id='pistol_body_03', camera_id='Camera_pistol_03_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_10'");
				}
				// Probe for WeaponInfo_19, at weapon_order 3002.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_19')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_19 with model pistol_body_04B on Camera_pistol_04_all. As
					// with the sniper rows, the camera drops the model's letter suffix.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_19', 'Desert Eagle', 3002, 'True', 3, 0, 97, 9, 70, 20, 66, 12, 0.3, 'pistol_body_04B', 'Camera_pistol_04_all', '', '', '', '')");
				}
				else
                {
					// rating_init 97 puts WeaponInfo_19 between WeaponInfo_10's 84 and
					// WeaponInfo_11's 110.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_19', name='Desert Eagle', weapon_order=3002, type=3, VIP=0, rating_init=97, damage=9, reload=70, zoom=20, stability=66, cart=12, fire_rate=0.3, model_id='pistol_body_04B', camera_id='Camera_pistol_04_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_19'");
				}
				// Probe for WeaponInfo_11, at weapon_order 3003.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_11')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_11 on Camera_pistol_02_all, the camera WeaponInfo_26 also
					// uses.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_11', 'Glock', 3003, 'True', 3, 0, 110, 12, 70, 24, 68, 16, 0.28, 'pistol_body_02', 'Camera_pistol_02_all', '', '', '', '')");
				}
				else
                {
					// Overwrites WeaponInfo_11 with fire_rate 0.28, the value WeaponInfo_15 and
					// WeaponInfo_22 also carry.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_11', name='Glock', weapon_order=3003, type=3, VIP=0, rating_init=110, damage=12, reload=70, zoom=24, stability=68, cart=16, fire_rate=0.28, model_id='pistol_body_02', camera_id='Camera_pistol_02_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_11'");
				}
				// Probe for WeaponInfo_15, at weapon_order 3004.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_15')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_15, the first of the three pistols on
					// Camera_pistol_01_all (models 01A, 01B, 01C).
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_15', 'Golden Bullet', 3004, 'True', 3, 0, 119, 15, 75, 20, 65, 20, 0.28, 'pistol_body_01A', 'Camera_pistol_01_all', '', '', '', '')");
				}
				else
                {
					// rating_init 119 at 3004 is followed in weapon_order by WeaponInfo_26's 122
					// at 3005.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_15', name='Golden Bullet', weapon_order=3004, type=3, VIP=0, rating_init=119, damage=15, reload=75, zoom=20, stability=65, cart=20, fire_rate=0.28, model_id='pistol_body_01A', camera_id='Camera_pistol_01_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_15'");
				}
				// Probe for WeaponInfo_22, at weapon_order 3006.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_22')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_22 with VIP 3, the same VIP as its seed row and the
					// UPDATE below.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_22', 'Fury', 3006, 'True', 3, 3, 125, 16, 75, 20, 70, 22, 0.28, 'pistol_body_05', 'Camera_pistol_05_all', '', '', '', '')");
				}
				else
                {
					// WeaponInfo_22 is the only type 3 row with a non-zero VIP (3).
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_22', name='Fury', weapon_order=3006, type=3, VIP=3, rating_init=125, damage=16, reload=75, zoom=20, stability=70, cart=22, fire_rate=0.28, model_id='pistol_body_05', camera_id='Camera_pistol_05_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_22'");
				}
				// Probe for WeaponInfo_12, at weapon_order 3007.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_12')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_12 with stability 82, second only to WeaponInfo_16's 85.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_12', 'Phoenix', 3007, 'True', 3, 0, 148, 18, 78, 30, 82, 22, 0.22, 'pistol_body_01B', 'Camera_pistol_01_all', '', '', '', '')");
				}
				else
                {
					// Overwrites WeaponInfo_12 with fire_rate 0.22, a value only WeaponInfo_16
					// shares.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_12', name='Phoenix', weapon_order=3007, type=3, VIP=0, rating_init=148, damage=18, reload=78, zoom=30, stability=82, cart=22, fire_rate=0.22, model_id='pistol_body_01B', camera_id='Camera_pistol_01_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_12'");
				}
				// Probe for WeaponInfo_16, the highest type 3 weapon_order (3008).
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_16')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_16 with stability 85, the largest of all rows.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_16', 'Silver Bullet', 3008, 'True', 3, 0, 153, 19, 75, 34, 85, 24, 0.22, 'pistol_body_01C', 'Camera_pistol_01_all', '', '', '', '')");
				}
				else
                {
					// After this UPDATE, every type 3 ID except WeaponInfo_26 has been handled.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_16', name='Silver Bullet', weapon_order=3008, type=3, VIP=0, rating_init=153, damage=19, reload=75, zoom=34, stability=85, cart=24, fire_rate=0.22, model_id='pistol_body_01C', camera_id='Camera_pistol_01_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_16'");
				}
				// The entries from WeaponInfo_23 onward are IDs added later in the list. On tables
				// that predate them, the existence check is false, so they take the insert path
				// and start with isNewUnlock 'True'.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_23')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_23 at 1007, between WeaponInfo_03 and WeaponInfo_04, with
					// model sniper_rifle_04B_all on Camera_sniper_04_all.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_23', 'Brazil 2018', 1007, 'True', 1, 0, 146, 39, 40, 45, 45, 4, 1.2, 'sniper_rifle_04B_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// Damage 39 is one below WeaponInfo_03's 40 despite the later weapon_order.
					// Unlike rating_init, damage does not rise with weapon_order.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_23', name='Brazil 2018', weapon_order=1007, type=1, VIP=0, rating_init=146, damage=39, reload=40, zoom=45, stability=45, cart=4, fire_rate=1.2, model_id='sniper_rifle_04B_all', camera_id='Camera_sniper_04_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_23'");
				}
				// Probe for WeaponInfo_24, at weapon_order 1010.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_24')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_24 with model sniper_rifle_04A_all, the third row on
					// Camera_sniper_04_all.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_24', 'World Cup', 1010, 'True', 1, 0, 200, 63, 60, 60, 45, 5, 1.1, 'sniper_rifle_04A_all', 'Camera_sniper_04_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// rating_init 200 places WeaponInfo_24 between WeaponInfo_13's 155 and
					// WeaponInfo_05's 212, matching its weapon_order position.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_24', name='World Cup', weapon_order=1010, type=1, VIP=0, rating_init=200, damage=63, reload=60, zoom=60, stability=45, cart=5, fire_rate=1.1, model_id='sniper_rifle_04A_all', camera_id='Camera_sniper_04_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_24'");
				}
				// Probe for WeaponInfo_25, at weapon_order 2005.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_25')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_25 with model assault_body_02A on the camera of
					// WeaponInfo_08.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_25', 'Argentina 2018', 2005, 'True', 2, 0, 149, 23, 60, 38, 60, 30, 0.1, 'assault_body_02A', 'Camera_assault_02_all', '', '', '', '')");
				}
				else
                {
					// rating_init 149 fits between 131 at 2004 and 173 at 2006.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_25', name='Argentina 2018', weapon_order=2005, type=2, VIP=0, rating_init=149, damage=23, reload=60, zoom=38, stability=60, cart=30, fire_rate=0.1, model_id='assault_body_02A', camera_id='Camera_assault_02_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_25'");
				}
				// Probe for WeaponInfo_26, at weapon_order 3005.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_26')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_26, which completes the type 3 range 3001 to 3008.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_26', 'German 2018', 3005, 'True', 3, 0, 122, 16, 70, 18, 70, 22, 0.25, 'pistol_body_02A', 'Camera_pistol_02_all', '', '', '', '')");
				}
				else
                {
					// zoom 18 is the smallest zoom of any row. Type 1 rows all use 35 or more.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_26', name='German 2018', weapon_order=3005, type=3, VIP=0, rating_init=122, damage=16, reload=70, zoom=18, stability=70, cart=22, fire_rate=0.25, model_id='pistol_body_02A', camera_id='Camera_pistol_02_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_26'");
				}
				// Probe for WeaponInfo_27, at weapon_order 1004.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_27')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_27, the only row on Camera_sniper_10_all.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_27', 'M24', 1004, 'True', 1, 0, 119, 28, 32, 45, 40, 3, 2.0, 'sniper_rifle_10_all', 'Camera_sniper_10_all', 'UI/weapons.Gun2D_submachine_02', 'Fire', 'BulletTrajectory_Yellow', 'sniper_part')");
				}
				else
                {
					// rating_init 119 sits between WeaponInfo_20's 116 and WeaponInfo_17's 120.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_27', name='M24', weapon_order=1004, type=1, VIP=0, rating_init=119, damage=28, reload=32, zoom=45, stability=40, cart=3, fire_rate=2.0, model_id='sniper_rifle_10_all', camera_id='Camera_sniper_10_all', icon_id='UI/weapons.Gun2D_submachine_02', fire_id1='Fire', fire_id2='BulletTrajectory_Yellow', download_url='sniper_part' WHERE ID='WeaponInfo_27'");
				}
				// Probe for WeaponInfo_28, the last of the 28 IDs.
				if ((long)yxHelper.ExecuteQuery("SELECT EXISTS(SELECT * FROM WeaponInfo WHERE ID='WeaponInfo_28')").Rows[0][0] == 0)
				{
					// Inserts WeaponInfo_28 at 2002 with cart 18, the smallest type 2 cart.
					yxHelper.ExecuteQuery("REPLACE INTO WeaponInfo(ID, name, weapon_order, isNewUnlock, type, VIP, rating_init, damage, reload, zoom, stability, cart, fire_rate, model_id, camera_id, icon_id, fire_id1, fire_id2, download_url) VALUES ('WeaponInfo_28', 'MP5', 2002, 'True', 2, 0, 91, 14, 48, 25, 50, 18, 0.15, 'assault_body_04', 'Camera_assault_04_all', '', '', '', '')");
				}
				else
                {
					// After this UPDATE, each of the 28 IDs has been inserted or overwritten. Rows
					// with any other ID are not touched anywhere in this branch.
					yxHelper.ExecuteQuery("UPDATE WeaponInfo SET ID='WeaponInfo_28', name='MP5', weapon_order=2002, type=2, VIP=0, rating_init=91, damage=14, reload=48, zoom=25, stability=50, cart=18, fire_rate=0.15, model_id='assault_body_04', camera_id='Camera_assault_04_all', icon_id='', fire_id1='', fire_id2='', download_url='' WHERE ID='WeaponInfo_28'");
				}
				// Commits all inserts and updates together. The version in DbInfo is not touched
				// here, so the same version check will pass again until something else updates
				// DbInfo.
				yxHelper.ExecuteNonQuery("end");
			}
        }
    }
}
