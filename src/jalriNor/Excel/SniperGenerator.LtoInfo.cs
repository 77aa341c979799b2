/*
 * Seeds and upgrades the LtoInfo table of a SQLite database with a fixed list of 43 offer rows.
 * When the table is absent, GenerateLtoInfo creates it through the ORM and inserts every row
 * inside one begin/end transaction. When the table exists, the method compares the stored DbInfo
 * version with GetVersion(). If the database is older, or has no DbInfo table, it walks the same
 * 43 keys and inserts or updates each one. Both paths step down from the IOrm abstraction to the
 * concrete YxSqliteHelper to run raw SQL text, so they require a YxSqliteOrmHelper. For several of
 * the first eighteen keys, the upgrade path writes English display text and different price_count
 * values.
 */
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
		/// <summary>
		/// Nothing is returned; the result is the state of LtoInfo afterwards. On an existing
		/// table, whether anything runs depends only on DbInfo and GetVersion(), and this method
		/// reads DbInfo but never writes it. Neither path deletes rows, so keys not named in these
		/// statements survive untouched.
		/// </summary>
		public void GenerateLtoInfo(IOrm sqliteHelper)
        {
            // This check chooses between the two paths. Because it runs before CreateTable, the
            // creation branch only ever runs against a database that lacks the table. An existing
            // LtoInfo is never recreated or emptied here.
            if(!sqliteHelper.IsTableExist<LtoInfo>())
            {
				// The column names in the literal SQL below (key, name, description, time, type,
				// price, price_count, discount, vip_point, trigger, icon, is_offering) must match
				// the columns this call creates. SQLite rejects any statement that names a column
				// the table lacks, so a renamed property on LtoInfo has to be mirrored in every
				// string.
				sqliteHelper.CreateTable<LtoInfo>();

				// The cast reaches past IOrm to YxSqliteOrmHelper and its sqliteHelper member,
				// which offers raw ExecuteQuery and ExecuteNonQuery. If sqliteHelper is any other
				// IOrm implementation, the cast throws InvalidCastException. At that point the
				// empty table has already been created by the line above, but no row has been
				// written.
				jalriNor.Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				// 'begin' opens a SQLite transaction that the 'end' after the last statement
				// commits. The 43 writes are therefore committed together rather than each running
				// in its own implicit transaction, and the closing 'end' must stay after the final
				// statement.
				helper.ExecuteNonQuery ("begin");
				// Each statement lists all twelve columns in one fixed order, and the VALUES tuple
				// must follow that order. Here 12 lands in time, 1 in type, 'USD' in price, 49 in
				// price_count, 50 in vip_point and 'False' in is_offering. The \n sequences are C#
				// escapes, so the stored text holds real newline characters. Bracket tags such as
				// [ffa200]...[-] are stored exactly as written.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Newbee_01', '新手包', '狙击枪: [ffa200]AWM40[-] \n金币 +150[-]\n', 12, 1, 'USD', 49, '50% 优惠', 50, '', 'UI/2_all_02.pack_newbee01', 'False')");
				// REPLACE INTO is SQLite's INSERT OR REPLACE: it deletes a row that conflicts on a
				// unique or primary-key constraint and then inserts the new one. Whether a
				// repeated key overwrites or duplicates therefore depends on the constraints
				// CreateTable put on key. In this branch the table was just created, so no
				// conflict arises either way.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Elite_01', '精英包', '狙击枪:   [ffa200]XM2010[-]        VIP [ffa200]+100[-]\n攻击: [ffa200]FN-P90[-]          金币 [ffa200]+400[-]\n手枪:   [ffa200]格洛克[-]             银币 [ffa200]+7000[-]', 12, 1, 'USD', 99, '80% 优惠', 100, '', 'UI/2_all_02.pack_elite01', 'False')");
				// Luxury_01 is the only row in the table with is_offering 'True', time 9999 and
				// type 5. Every other row uses 'False', a time no greater than 48, and a type
				// among 0, 1, 3 and 4.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Luxury_01', '豪华包', '狙击枪:  [ffc331]齐格弗里德[-]      VIP[ffc331]+200[-]\n攻击: [ffc331]M4A1[-]            金币 [ffc331]+600[-]\n手枪:   [ffc331]菲尼克斯[-]        银币[ffc331] +12000[-]', 9999, 5, 'USD', 68, '80% 优惠', 200, '', 'UI/2_all_02.pack_luxury01', 'True')");
				// is_offering receives the text 'False' or 'True' rather than 0 or 1. Under SQLite
				// type affinity, text that does not look like a number stays text, so readers of
				// this column get those words back.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Basic_01', '宝藏包', 'VIP [ffa200]+50[-]  \n金币  [ffa200]+100[-]         银币 [ffa200]+8000[-]               \n', 12, 1, 'USD', 49, '35% 优惠', 50, '', 'UI/2_all_02.pack_treasure01', 'False')");
				// Literals such as 74 here and 74.0 elsewhere compare equal in SQLite. Whether
				// they are stored as integer or real depends on the declared affinity of
				// price_count, which CreateTable decides.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Basic_01', '基本包', '\n[ffa200]爆炸        雷达        信息\n       +8             +8             +8[-]', 12, 1, 'item02', 74, '60% 优惠', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
				// trigger is the empty string in every row of both branches. icon is a string of
				// the form 'UI/<part>.<part>', such as 'UI/2_all_02.pack_energy01'.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Energy_01', '能量包', '\n[ffa200]能源   +20[-]\n', 1, 1, 'item02', 20, '65% 优惠', 0, '', 'UI/2_all_02.pack_energy01', 'False')");
				// Treasure_Luxury_02 shares the icon 'UI/2_all_02.pack_treasure01' with
				// Treasure_Basic_01, Treasure_Luxury_03, Buck_01 and Treasure_Luxury_01. Icon
				// values are not unique across rows, so nothing can look a row up by icon alone.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_02', '豪华包', 'VIP [ffa200]+100[-]  \n金币  [ffa200]+350[-]         银币 [ffa200]+35000[-]\n', 4, 3, 'USD', 99, '70% 优惠', 100, '', 'UI/2_all_02.pack_treasure01', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_03', '豪华包', 'VIP [ffa200]+100[-]  \n金币  [ffa200]+500[-]         银币 [ffa200]+48000[-]       \n', 1, 3, 'USD', 99, '80% 优惠', 100, '', 'UI/2_all_02.pack_treasure01', 'False')");
				// Each VIP_Point row stores a vip_point equal to the number shown in its
				// description: 60 here, then 100 and 150 for VIP_Point_02 and VIP_Point_03.
				// Nothing in the SQL keeps the two in step, so changing one means editing both, in
				// this branch and in the upgrade branch.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_01', 'VIP POINT PACK', '\nVIP 经验[ffa200] +60[-]\n', 6, 3, 'item02', 49, '3X 奖励', 60, '', 'UI/2_all_02.pack_vip01', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_02', 'VIP POINT PACK', '\nVIP 经验[ffa200] +100[-]\n', 4, 3, 'USD', 19, '5X 奖励', 100, '', 'UI/2_all_02.pack_vip01', 'False')");
				// price_count is written as 49.0 and 99.0 on this and the next row, while
				// neighbouring rows use bare integers such as 49 and 99. Only affinity decides
				// whether the difference survives storage.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_01', '豪华包', '\n[ffa200]爆炸        雷达        信息\n       +5             +5             +5[-]', 3, 3, 'item02', 49.0, '60% 优惠', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_02', '豪华包', '\n[ffa200]爆炸        雷达        信息\n       +12            +12            +12[-]', 2, 3, 'item02', 99.0, '65% 优惠', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
				// Easter_01 and Soccer_01 both use time 0 with a 'USD' price_count of 19.99. That
				// is a real literal, unlike the integer amounts on the other 'USD' rows of this
				// branch.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Easter_01', '[FFFF00]世界杯版[-]', '狙击步枪 :  [ffa200]M14-Origin[-]\nMAX RATE        :  [ffa200]510[-]\nVIP [ffa200]+200   金币 +200  银币+10000[-]', 0, 1, 'USD', 19.99, '40% 优惠', 200, '', 'UI/2_all_02.pack_easter03', 'False')");
				// Soccer_01 is the only row with a non-empty icon outside 'UI/2_all_02.'; its icon
				// is 'UI/worldcup.im_wc_5'. Its description chains several bracket tags, each
				// closed by [-].
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Soccer_01', '[ae1b1d]世界杯版[-]', '[b09847]狙击步枪:[-][fdf3cf]WORLD CUP[-] [b09847]PISTOL:[-][fdf3cf]GER 2018[-]\n[b09847]ASSAULT:[-] [fdf3cf]AGR 2018        gold_01     +300[-]\n [fdf3cf]explode_01+20   umlimit_01+20   radar_01 +20[-]', 0, 1, 'USD', 19.99, '75% OFF', 200, '', 'UI/worldcup.im_wc_5', 'False')");
				// Buck_01 has time 48, the largest time after Luxury_01's 9999. It also begins the
				// run of type 0 rows that continues through Treasure_Luxury_01.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Buck_01', '巴克包', '\n[ffa200]银币    +18000[-]\n', 48, 0, 'item02', 124.0, '35% 优惠', 0, '', 'UI/2_all_02.pack_treasure01', 'False')");
				// VIP_Point_03 is priced at 1.99 in 'USD' and carries vip_point 150, the highest
				// among the three VIP_Point keys.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_03', 'VIP积分套', '\nVIP 经验[ffa200] +150[-]\n', 1, 0, 'USD', 1.99, '7X Reward', 150, '', 'UI/2_all_02.pack_vip01', 'False')");
				// Unlike the other PowerUPs keys, which use 'item02' and vip_point 0,
				// PowerUPs_Luxury_03 is priced in 'USD' at 4.99 and carries vip_point 50, matching
				// the VIP +50 line in its description.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_03', '豪华包', '爆炸       雷达      信息\n        [ffa200]+20         +20         +20[-]\n  VIP [ffa200]+50[-]', 1, 0, 'USD', 4.99, '75% 优惠', 50, '', 'UI/2_all_02.pack_powerup01', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_01', '豪华包', '\n金币  [ffa200]+250[-]\n              ', 6, 0, 'USD', 4.99, '50% 优惠', 50, '', 'UI/2_all_02.pack_treasure01', 'False')");
				// From here on, all 25 WeaponInfo rows share time 2, type 4, price 'item02',
				// vip_point 0, trigger '' and icon ''. They differ only in key, name, price_count,
				// discount and a two-line description. The first line of that description is
				// sniper_01, assault_01 or pistol_01, and the second is a weapon name.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_02', 'SNIPER SALE', 'sniper_01\nAWM40', 2, 4, 'item02', 34.0, '55% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_03', 'SNIPER SALE', 'sniper_01\nSVD', 2, 4, 'item02', 99.0, '60% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_04', 'SNIPER SALE', 'sniper_01\nXM2010', 2, 4, 'item02', 99.0, '65% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_05', 'SNIPER SALE', 'sniper_01\nBarrett', 2, 4, 'item02', 149.0, '75% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_06', 'SNIPER SALE', 'sniper_01\nSiegfried', 2, 4, 'item02', 162.0, '75% OFF', 0, '', '', 'False')");
				// Weapon keys skip suffixes: there is no _07 or _10. A loop over consecutive
				// suffixes would not find every row.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_08', 'ASSAULT SALE', 'assault_01\nFN-P90', 2, 4, 'item02', 49.0, '75% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_09', 'ASSAULT SALE', 'assault_01\nM4A4', 2, 4, 'item02', 99.0, '75% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_11', 'PISTOL SALE', 'pistol_01\nGlock', 2, 4, 'item02', 49.0, '65% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_12', 'PISTOL SALE', 'pistol_01\nPhoenix', 2, 4, 'item02', 74.0, '80% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_13', 'SNIPER SALE', 'assault_01\nSVD-Golden', 2, 4, 'item02', 99.0, '65% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_14', 'ASSAULT SALE', 'assault_01\nAK-Golden', 2, 4, 'item02', 87.0, '55% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_15', 'PISTOL SALE', 'pistol_01\nGolden Bullet', 2, 4, 'item02', 62.0, '65% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_16', 'PISTOL SALE', 'pistol_01\nSilver Bullet', 2, 4, 'item02', 99.0, '75% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_17', 'SNIPER SALE', 'sniper_01\nM98-Reborn', 2, 4, 'item02', 87.0, '30% OFF', 0, '', '', 'False')");
				// WeaponInfo_18 carries price_count 349.0, the largest amount anywhere in the
				// table, ahead of WeaponInfo_24 at 315.0 and WeaponInfo_21 at 263.0.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_18', 'SNIPER SALE', 'sniper_01\nM14-Origin', 2, 4, 'item02', 349.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_19', 'PISTOL SALE', 'pistol_01\nDesert Eagle', 2, 4, 'item02', 75.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_20', 'SNIPER SALE', 'sniper_01\nJNG-90', 2, 4, 'item02', 84.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_21', 'ASSAULT SALE', 'assault_01\nSCAR-L', 2, 4, 'item02', 263.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_22', 'PISTOL SALE', 'pistol_01\nFury', 2, 4, 'item02', 120.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_23', 'SNIPER SALE', 'sniper_01\nBrazil 2018', 2, 4, 'item02', 210.0, '30% OFF', 0, '', '', 'False')");
				// Every weapon row from WeaponInfo_17 through WeaponInfo_27 uses discount '30%
				// OFF'. WeaponInfo_28 alone breaks the run with '40% OFF'.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_24', 'SNIPER SALE', 'sniper_01\nWorld Cup', 2, 4, 'item02', 315.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_25', 'ASSAULT SALE', 'assault_01\nArgentina 2018', 2, 4, 'item02', 210.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_26', 'PISTOL SALE', 'pistol_01\nGerman 2018', 2, 4, 'item02', 140.0, '30% OFF', 0, '', '', 'False')");
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_27', 'SNIPER SALE', 'sniper_01\nM24', 2, 4, 'item02', 104.0, '30% OFF', 0, '', '', 'False')");
				// A key added to this batch needs a matching EXISTS/REPLACE/UPDATE group in the
				// else branch as well. Otherwise databases that already have the table never
				// receive it, because this branch runs only when the table is missing.
				helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_28', 'ASSAULT SALE', 'assault_01\nMP5', 2, 4, 'item02', 60.0, '40% OFF', 0, '', '', 'False')");
				// 'end' is SQLite's synonym for COMMIT and closes the transaction opened by
				// 'begin'. Statements placed after it would run in autocommit mode, one
				// transaction each.
				helper.ExecuteNonQuery ("end");
            }
            else
            {
                // This is the upgrade gate. It is true when there is no DbInfo table, or when the
                // value of the first DbInfo row, parsed with int.Parse, is below GetVersion().
                // Because || short-circuits, SelectAll runs only when DbInfo exists. For example,
                // a stored '3' against GetVersion() returning 4 gives 3 < 4, so the upgrade runs;
                // a stored '4' gives false and nothing is written. Indexing an empty result or
                // parsing non-integer text throws.
                if(!sqliteHelper.IsTableExist<DbInfo>()
                   || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
                {
					// This is the same cast as in the creation branch, with the same requirement
					// that the IOrm be a YxSqliteOrmHelper. Here the table already exists, so a
					// failed cast leaves LtoInfo exactly as it was.
					jalriNor.Datas.Sqlites.YxSqlite.YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
					// All 86 queries below, one existence check plus one write per key, run inside
					// this one transaction on the same connection. Each check sees the writes made
					// earlier in the batch.
					helper.ExecuteNonQuery ("begin");
					// This is the per-key upsert. SELECT EXISTS always yields one row whose single
					// cell is 0 or 1, read through Rows[0][0]. The (long) cast is an unboxing
					// conversion, so it succeeds only if the helper returns that cell as a boxed
					// Int64. A 0 leads to the REPLACE insert with English text, and a 1 leads to
					// the UPDATE.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Newbee_01')").Rows[0][0] == 0)
                        helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Newbee_01', 'NEWBIE PACK', 'SNIPER: [ffa200]AWM40[-] \ngold_01 +150[-]\n', 12, 1, 'USD', 4.99, '50% OFF', 50, '', 'UI/2_all_02.pack_newbee01', 'False')");
                    else
                        helper.ExecuteQuery ("UPDATE LtoInfo SET key='Newbee_01', name='NEWBIE PACK', description='SNIPER: [ffa200]AWM40[-] \ngold_01 +150[-]\n', time=12, type=1, price='USD', price_count=4.99, discount='50% OFF', vip_point=50, trigger='', icon='UI/2_all_02.pack_newbee01' WHERE key='Newbee_01'");
					// For a key already present, the UPDATE sets every column except is_offering.
					// An existing row keeps whatever is_offering it had, while a newly inserted
					// row takes the value in the REPLACE tuple. SET key= writes back the same
					// value its WHERE clause matched, so the key never changes.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Elite_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Elite_01', 'ELITE PACK', 'SNIPER:   [ffa200]XM2010[-]        VIP [ffa200]+100[-]\nASSAULT: [ffa200]FN-P90[-]          gold_01 [ffa200]+400[-]\nPISTOL:   [ffa200]Glock[-]             money_01 [ffa200]+7000[-]', 12, 1, 'USD', 9.99, '80% OFF', 100, '', 'UI/2_all_02.pack_elite01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Elite_01', name='ELITE PACK', description='SNIPER:   [ffa200]XM2010[-]        VIP [ffa200]+100[-]\nASSAULT: [ffa200]FN-P90[-]          gold_01 [ffa200]+400[-]\nPISTOL:   [ffa200]Glock[-]             money_01 [ffa200]+7000[-]', time=12, type=1, price='USD', price_count=9.99, discount='80% OFF', vip_point=100, trigger='', icon='UI/2_all_02.pack_elite01' WHERE key='Elite_01'");
					// Luxury_01 gets is_offering 'True' only when it is missing and inserted here.
					// If it already exists, its stored is_offering stays as it was, because the
					// UPDATE leaves that column out.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Luxury_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Luxury_01', 'LUXURY PACK', 'SNIPER:  [ffc331]Siegfried[-]      VIP[ffc331]+200[-]\nASSAULT: [ffc331]M4A1[-]            gold_01 [ffc331]+600[-]\nPISTOL:   [ffc331]Phoenix[-]        money_01[ffc331] +12000[-]', 9999, 5, 'USD', 19.99, '80% OFF', 200, '', 'UI/2_all_02.pack_luxury01', 'True')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Luxury_01', name='LUXURY PACK', description='SNIPER:  [ffc331]Siegfried[-]      VIP[ffc331]+200[-]\nASSAULT: [ffc331]M4A1[-]            gold_01 [ffc331]+600[-]\nPISTOL:   [ffc331]Phoenix[-]        money_01[ffc331] +12000[-]', time=9999, type=5, price='USD', price_count=19.99, discount='80% OFF', vip_point=200, trigger='', icon='UI/2_all_02.pack_luxury01' WHERE key='Luxury_01'");
					// Several keys get different price_count values here than in the creation
					// branch. Newbee_01 gets 4.99 against 49, Elite_01 9.99 against 99, Luxury_01
					// 19.99 against 68, Treasure_Basic_01 4.99 against 49, and
					// Treasure_Luxury_02/03 9.99 against 99. Which figures a database holds
					// therefore depends on the path that last wrote it.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Treasure_Basic_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Basic_01', 'TREASURE BASIC PACK', 'VIP [ffa200]+50[-]  \ngold_01  [ffa200]+100[-]         money_01 [ffa200]+8000[-]               \n', 12, 1, 'USD', 4.99, '35% OFF', 50, '', 'UI/2_all_02.pack_treasure01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Treasure_Basic_01', name='TREASURE BASIC PACK', description='VIP [ffa200]+50[-]  \ngold_01  [ffa200]+100[-]         money_01 [ffa200]+8000[-]               \n', time=12, type=1, price='USD', price_count=4.99, discount='35% OFF', vip_point=50, trigger='', icon='UI/2_all_02.pack_treasure01' WHERE key='Treasure_Basic_01'");
					// PowerUPs_Basic_01 gets 74.0 here and 74 in the creation branch, which are
					// the same number. For this key an upgrade changes only name, description and
					// discount.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='PowerUPs_Basic_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Basic_01', 'POWERUPS BASIC PACK', '\n[ffa200]explode_01        radar_01        umlimit_01\n       +8             +8             +8[-]', 12, 1, 'item02', 74.0, '60% OFF', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='PowerUPs_Basic_01', name='POWERUPS BASIC PACK', description='\n[ffa200]explode_01        radar_01        umlimit_01\n       +8             +8             +8[-]', time=12, type=1, price='item02', price_count=74.0, discount='60% OFF', vip_point=0, trigger='', icon='UI/2_all_02.pack_powerup01' WHERE key='PowerUPs_Basic_01'");
					// Each group repeats its key literally in the EXISTS query, the VALUES tuple
					// and the WHERE clause. When a key is renamed, all three must change together.
					// If the EXISTS string differed from the inserted key, the check would keep
					// returning 0 and a new row would be inserted on every upgrade.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Energy_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Energy_01', 'ENERGY PACK', '\n[ffa200]energy_01   +20[-]\n', 1, 1, 'item02', 20.0, '65% OFF', 0, '', 'UI/2_all_02.pack_energy01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Energy_01', name='ENERGY PACK', description='\n[ffa200]energy_01   +20[-]\n', time=1, type=1, price='item02', price_count=20.0, discount='65% OFF', vip_point=0, trigger='', icon='UI/2_all_02.pack_energy01' WHERE key='Energy_01'");
					// Treasure_Luxury_02 and Treasure_Luxury_03 share type 3, 'USD' 9.99 and
					// vip_point 100. They differ in time, 4 against 1, and in discount, '70% OFF'
					// against '80% OFF'.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Treasure_Luxury_02')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_02', 'TREASURE LUXURY PACK', 'VIP [ffa200]+100[-]  \ngold_01  [ffa200]+350[-]         money_01 [ffa200]+35000[-]\n', 4, 3, 'USD', 9.99, '70% OFF', 100, '', 'UI/2_all_02.pack_treasure01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Treasure_Luxury_02', name='TREASURE LUXURY PACK', description='VIP [ffa200]+100[-]  \ngold_01  [ffa200]+350[-]         money_01 [ffa200]+35000[-]\n', time=4, type=3, price='USD', price_count=9.99, discount='70% OFF', vip_point=100, trigger='', icon='UI/2_all_02.pack_treasure01' WHERE key='Treasure_Luxury_02'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Treasure_Luxury_03')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_03', 'TREASURE LUXURY PACK', 'VIP [ffa200]+100[-]  \ngold_01  [ffa200]+500[-]         money_01 [ffa200]+48000[-]       \n', 1, 3, 'USD', 9.99, '80% OFF', 100, '', 'UI/2_all_02.pack_treasure01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Treasure_Luxury_03', name='TREASURE LUXURY PACK', description='VIP [ffa200]+100[-]  \ngold_01  [ffa200]+500[-]         money_01 [ffa200]+48000[-]       \n', time=1, type=3, price='USD', price_count=9.99, discount='80% OFF', vip_point=100, trigger='', icon='UI/2_all_02.pack_treasure01' WHERE key='Treasure_Luxury_03'");
					// VIP_Point_01 keeps 'item02' at 49.0 in both branches, so on upgrade only its
					// name, description and discount text change.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='VIP_Point_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_01', 'VIP POINT PACK', '\nVIP EXP[ffa200] +60[-]\n', 6, 3, 'item02', 49.0, '3X Reward', 60, '', 'UI/2_all_02.pack_vip01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='VIP_Point_01', name='VIP POINT PACK', description='\nVIP EXP[ffa200] +60[-]\n', time=6, type=3, price='item02', price_count=49.0, discount='3X Reward', vip_point=60, trigger='', icon='UI/2_all_02.pack_vip01' WHERE key='VIP_Point_01'");
					// On upgrade, VIP_Point_02's price_count moves from 19 to 1.99, keeping 'USD'
					// and vip_point 100.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='VIP_Point_02')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_02', 'VIP POINT PACK', '\nVIP EXP[ffa200] +100[-]\n', 4, 3, 'USD', 1.99, '5X Reward', 100, '', 'UI/2_all_02.pack_vip01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='VIP_Point_02', name='VIP POINT PACK', description='\nVIP EXP[ffa200] +100[-]\n', time=4, type=3, price='USD', price_count=1.99, discount='5X Reward', vip_point=100, trigger='', icon='UI/2_all_02.pack_vip01' WHERE key='VIP_Point_02'");
					// PowerUPs_Luxury_01 and PowerUPs_Luxury_02 differ only in time (3 against 2),
					// the quantities in the description (+5 against +12), price_count (49.0
					// against 99.0) and discount.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='PowerUPs_Luxury_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_01', 'POWERUPS LUXURY PACK', '\n[ffa200]explode_01        radar_01        umlimit_01\n       +5             +5             +5[-]', 3, 3, 'item02', 49.0, '60% OFF', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='PowerUPs_Luxury_01', name='POWERUPS LUXURY PACK', description='\n[ffa200]explode_01        radar_01        umlimit_01\n       +5             +5             +5[-]', time=3, type=3, price='item02', price_count=49.0, discount='60% OFF', vip_point=0, trigger='', icon='UI/2_all_02.pack_powerup01' WHERE key='PowerUPs_Luxury_01'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='PowerUPs_Luxury_02')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_02', 'POWERUPS LUXURY PACK', '\n[ffa200]explode_01        radar_01        umlimit_01\n       +12            +12            +12[-]', 2, 3, 'item02', 99.0, '65% OFF', 0, '', 'UI/2_all_02.pack_powerup01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='PowerUPs_Luxury_02', name='POWERUPS LUXURY PACK', description='\n[ffa200]explode_01        radar_01        umlimit_01\n       +12            +12            +12[-]', time=2, type=3, price='item02', price_count=99.0, discount='65% OFF', vip_point=0, trigger='', icon='UI/2_all_02.pack_powerup01' WHERE key='PowerUPs_Luxury_02'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Easter_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Easter_01', '[FFFF00]EASTER EDITION[-]', 'SNIPER RIFLE :  [ffa200]M14-Origin[-]\nMAX RATE        :  [ffa200]510[-]\nVIP [ffa200]+200   gold_01 +200  money_01+10000[-]', 0, 1, 'USD', 19.99, '40% OFF', 200, '', 'UI/2_all_02.pack_easter03', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Easter_01', name='[FFFF00]EASTER EDITION[-]', description='SNIPER RIFLE :  [ffa200]M14-Origin[-]\nMAX RATE        :  [ffa200]510[-]\nVIP [ffa200]+200   gold_01 +200  money_01+10000[-]', time=0, type=1, price='USD', price_count=19.99, discount='40% OFF', vip_point=200, trigger='', icon='UI/2_all_02.pack_easter03' WHERE key='Easter_01'");
					// SQLite does not inspect the description text, so unbalanced or mistyped
					// bracket tags are stored without error. Any value containing a single quote
					// would have to double it as '' to keep the literal well-formed.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Soccer_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Soccer_01', '[ae1b1d]WORLD CUP EDITION[-]', '[b09847]SNIPER:[-][fdf3cf]WORLD CUP[-] [b09847]PISTOL:[-][fdf3cf]GER 2018[-]\n[b09847]ASSAULT:[-] [fdf3cf]AGR 2018        gold_01     +300[-]\n [fdf3cf]explode_01+20   umlimit_01+20   radar_01 +20[-]', 0, 1, 'USD', 19.99, '75% OFF', 200, '', 'UI/worldcup.im_wc_5', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Soccer_01', name='[ae1b1d]WORLD CUP EDITION[-]', description='[b09847]SNIPER:[-][fdf3cf]WORLD CUP[-] [b09847]PISTOL:[-][fdf3cf]GER 2018[-]\n[b09847]ASSAULT:[-] [fdf3cf]AGR 2018        gold_01     +300[-]\n [fdf3cf]explode_01+20   umlimit_01+20   radar_01 +20[-]', time=0, type=1, price='USD', price_count=19.99, discount='75% OFF', vip_point=200, trigger='', icon='UI/worldcup.im_wc_5' WHERE key='Soccer_01'");
					// Type 0 appears on exactly four keys: Buck_01, VIP_Point_03,
					// PowerUPs_Luxury_03 and Treasure_Luxury_01, the last four non-weapon keys in
					// both lists.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Buck_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Buck_01', 'BUCK PACK', '\n[ffa200]money_01    +18000[-]\n', 48, 0, 'item02', 124.0, '35% OFF', 0, '', 'UI/2_all_02.pack_treasure01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Buck_01', name='BUCK PACK', description='\n[ffa200]money_01    +18000[-]\n', time=48, type=0, price='item02', price_count=124.0, discount='35% OFF', vip_point=0, trigger='', icon='UI/2_all_02.pack_treasure01' WHERE key='Buck_01'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='VIP_Point_03')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('VIP_Point_03', 'VIP POINT PACK', '\nVIP EXP[ffa200] +150[-]\n', 1, 0, 'USD', 1.99, '7X Reward', 150, '', 'UI/2_all_02.pack_vip01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='VIP_Point_03', name='VIP POINT PACK', description='\nVIP EXP[ffa200] +150[-]\n', time=1, type=0, price='USD', price_count=1.99, discount='7X Reward', vip_point=150, trigger='', icon='UI/2_all_02.pack_vip01' WHERE key='VIP_Point_03'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='PowerUPs_Luxury_03')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('PowerUPs_Luxury_03', 'POWERUPS LUXURY PACK', 'explode_01       radar_01      umlimit_01\n        [ffa200]+20         +20         +20[-]\n  VIP [ffa200]+50[-]', 1, 0, 'USD', 4.99, '75% OFF', 50, '', 'UI/2_all_02.pack_powerup01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='PowerUPs_Luxury_03', name='POWERUPS LUXURY PACK', description='explode_01       radar_01      umlimit_01\n        [ffa200]+20         +20         +20[-]\n  VIP [ffa200]+50[-]', time=1, type=0, price='USD', price_count=4.99, discount='75% OFF', vip_point=50, trigger='', icon='UI/2_all_02.pack_powerup01' WHERE key='PowerUPs_Luxury_03'");
					// Statement order does not affect the result, because each group touches only
					// its own key. Treasure_Luxury_01 can sit after _02 and _03 without any
					// effect.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='Treasure_Luxury_01')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('Treasure_Luxury_01', 'TREASURE LUXURY PACK', '\ngold_01  [ffa200]+250[-]\n              ', 6, 0, 'USD', 4.99, '50% OFF', 50, '', 'UI/2_all_02.pack_treasure01', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='Treasure_Luxury_01', name='TREASURE LUXURY PACK', description='\ngold_01  [ffa200]+250[-]\n              ', time=6, type=0, price='USD', price_count=4.99, discount='50% OFF', vip_point=50, trigger='', icon='UI/2_all_02.pack_treasure01' WHERE key='Treasure_Luxury_01'");
					// The weapon groups begin here. Their UPDATE sets icon='' explicitly, so an
					// icon given to one of these rows by any other writer is cleared again on
					// every upgrade that passes the gate.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_02')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_02', 'SNIPER SALE', 'sniper_01\nAWM40', 2, 4, 'item02', 34.0, '55% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_02', name='SNIPER SALE', description='sniper_01\nAWM40', time=2, type=4, price='item02', price_count=34.0, discount='55% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_02'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_03')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_03', 'SNIPER SALE', 'sniper_01\nSVD', 2, 4, 'item02', 99.0, '60% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_03', name='SNIPER SALE', description='sniper_01\nSVD', time=2, type=4, price='item02', price_count=99.0, discount='60% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_03'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_04')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_04', 'SNIPER SALE', 'sniper_01\nXM2010', 2, 4, 'item02', 99.0, '65% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_04', name='SNIPER SALE', description='sniper_01\nXM2010', time=2, type=4, price='item02', price_count=99.0, discount='65% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_04'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_05')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_05', 'SNIPER SALE', 'sniper_01\nBarrett', 2, 4, 'item02', 149.0, '75% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_05', name='SNIPER SALE', description='sniper_01\nBarrett', time=2, type=4, price='item02', price_count=149.0, discount='75% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_05'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_06')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_06', 'SNIPER SALE', 'sniper_01\nSiegfried', 2, 4, 'item02', 162.0, '75% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_06', name='SNIPER SALE', description='sniper_01\nSiegfried', time=2, type=4, price='item02', price_count=162.0, discount='75% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_06'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_08')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_08', 'ASSAULT SALE', 'assault_01\nFN-P90', 2, 4, 'item02', 49.0, '75% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_08', name='ASSAULT SALE', description='assault_01\nFN-P90', time=2, type=4, price='item02', price_count=49.0, discount='75% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_08'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_09')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_09', 'ASSAULT SALE', 'assault_01\nM4A4', 2, 4, 'item02', 99.0, '75% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_09', name='ASSAULT SALE', description='assault_01\nM4A4', time=2, type=4, price='item02', price_count=99.0, discount='75% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_09'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_11')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_11', 'PISTOL SALE', 'pistol_01\nGlock', 2, 4, 'item02', 49.0, '65% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_11', name='PISTOL SALE', description='pistol_01\nGlock', time=2, type=4, price='item02', price_count=49.0, discount='65% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_11'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_12')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_12', 'PISTOL SALE', 'pistol_01\nPhoenix', 2, 4, 'item02', 74.0, '80% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_12', name='PISTOL SALE', description='pistol_01\nPhoenix', time=2, type=4, price='item02', price_count=74.0, discount='80% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_12'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_13')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_13', 'SNIPER SALE', 'assault_01\nSVD-Golden', 2, 4, 'item02', 99.0, '65% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_13', name='SNIPER SALE', description='assault_01\nSVD-Golden', time=2, type=4, price='item02', price_count=99.0, discount='65% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_13'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_14')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_14', 'ASSAULT SALE', 'assault_01\nAK-Golden', 2, 4, 'item02', 87.0, '55% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_14', name='ASSAULT SALE', description='assault_01\nAK-Golden', time=2, type=4, price='item02', price_count=87.0, discount='55% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_14'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_15')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_15', 'PISTOL SALE', 'pistol_01\nGolden Bullet', 2, 4, 'item02', 62.0, '65% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_15', name='PISTOL SALE', description='pistol_01\nGolden Bullet', time=2, type=4, price='item02', price_count=62.0, discount='65% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_15'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_16')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_16', 'PISTOL SALE', 'pistol_01\nSilver Bullet', 2, 4, 'item02', 99.0, '75% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_16', name='PISTOL SALE', description='pistol_01\nSilver Bullet', time=2, type=4, price='item02', price_count=99.0, discount='75% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_16'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_17')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_17', 'SNIPER SALE', 'sniper_01\nM98-Reborn', 2, 4, 'item02', 87.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_17', name='SNIPER SALE', description='sniper_01\nM98-Reborn', time=2, type=4, price='item02', price_count=87.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_17'");
					// The upgrade keeps WeaponInfo_18 at 349.0, the same value as the creation
					// branch, so it stays the highest price_count in the table.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_18')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_18', 'SNIPER SALE', 'sniper_01\nM14-Origin', 2, 4, 'item02', 349.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_18', name='SNIPER SALE', description='sniper_01\nM14-Origin', time=2, type=4, price='item02', price_count=349.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_18'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_19')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_19', 'PISTOL SALE', 'pistol_01\nDesert Eagle', 2, 4, 'item02', 75.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_19', name='PISTOL SALE', description='pistol_01\nDesert Eagle', time=2, type=4, price='item02', price_count=75.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_19'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_20')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_20', 'SNIPER SALE', 'sniper_01\nJNG-90', 2, 4, 'item02', 84.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_20', name='SNIPER SALE', description='sniper_01\nJNG-90', time=2, type=4, price='item02', price_count=84.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_20'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_21')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_21', 'ASSAULT SALE', 'assault_01\nSCAR-L', 2, 4, 'item02', 263.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_21', name='ASSAULT SALE', description='assault_01\nSCAR-L', time=2, type=4, price='item02', price_count=263.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_21'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_22')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_22', 'PISTOL SALE', 'pistol_01\nFury', 2, 4, 'item02', 120.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_22', name='PISTOL SALE', description='pistol_01\nFury', time=2, type=4, price='item02', price_count=120.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_22'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_23')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_23', 'SNIPER SALE', 'sniper_01\nBrazil 2018', 2, 4, 'item02', 210.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_23', name='SNIPER SALE', description='sniper_01\nBrazil 2018', time=2, type=4, price='item02', price_count=210.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_23'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_24')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_24', 'SNIPER SALE', 'sniper_01\nWorld Cup', 2, 4, 'item02', 315.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_24', name='SNIPER SALE', description='sniper_01\nWorld Cup', time=2, type=4, price='item02', price_count=315.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_24'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_25')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_25', 'ASSAULT SALE', 'assault_01\nArgentina 2018', 2, 4, 'item02', 210.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_25', name='ASSAULT SALE', description='assault_01\nArgentina 2018', time=2, type=4, price='item02', price_count=210.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_25'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_26')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_26', 'PISTOL SALE', 'pistol_01\nGerman 2018', 2, 4, 'item02', 140.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_26', name='PISTOL SALE', description='pistol_01\nGerman 2018', time=2, type=4, price='item02', price_count=140.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_26'");
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_27')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_27', 'SNIPER SALE', 'sniper_01\nM24', 2, 4, 'item02', 104.0, '30% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_27', name='SNIPER SALE', description='sniper_01\nM24', time=2, type=4, price='item02', price_count=104.0, discount='30% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_27'");
					// WeaponInfo_28 is the last key in both lists and the only weapon row with
					// discount '40% OFF'. A new key added after it also needs a matching REPLACE
					// row in the creation batch.
					if ((long)helper.ExecuteQuery ("SELECT EXISTS(SELECT * FROM LtoInfo WHERE key='WeaponInfo_28')").Rows[0][0] == 0)
						helper.ExecuteQuery ("REPLACE INTO LtoInfo(key, name, description, time, type, price, price_count, discount, vip_point, trigger, icon, is_offering) VALUES ('WeaponInfo_28', 'ASSAULT SALE', 'assault_01\nMP5', 2, 4, 'item02', 60.0, '40% OFF', 0, '', '', 'False')");
                    else
						helper.ExecuteQuery ("UPDATE LtoInfo SET key='WeaponInfo_28', name='ASSAULT SALE', description='assault_01\nMP5', time=2, type=4, price='item02', price_count=60.0, discount='40% OFF', vip_point=0, trigger='', icon='' WHERE key='WeaponInfo_28'");
					// This commits every insert and update of the upgrade branch together, closing
					// the transaction opened right after the version gate. DbInfo is left as it
					// was.
					helper.ExecuteNonQuery("end");
                }
            }
        }
    }
}
