/*
 * Seeds and upgrades three SQLite lookup tables of fixed game data: daily login rewards, gold
 * packs and buck packs. Each method has two paths. If the table is missing, it is created and
 * filled with a fixed set of rows in one transaction. If the table exists, the rows are rewritten
 * only when the stored data version is missing or older than GetVersion(). In that case each row
 * is inserted if its id is absent and updated if present. All three methods cast the given IOrm to
 * YxSqliteOrmHelper to run raw SQL through its inner helper. They share no state and can run in
 * any order.
 */
using UnityEngine;
using System.Collections.Generic;//导入字典类
using jalriNor.Datas.Sqlites.YxSqlite;

using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel{
	public partial class SniperGenerator : Generator {
		/// <summary>
		/// Builds or refreshes the seven DailyRewardInfo rows, 'DailyRewardInfo_01' to '_07'. Each
		/// row carries up to two reward id/count pairs. The sqliteHelper argument must be a
		/// YxSqliteOrmHelper, or the casts below throw InvalidCastException.
		/// </summary>
		public void GenerateDailyRewardInfo(IOrm sqliteHelper){
			// A missing table gets the full seed set with no version check. The version check runs
			// only for an existing table.
			if (!sqliteHelper.IsTableExist<DailyRewardInfo>()) {
				sqliteHelper.CreateTable<DailyRewardInfo>();
				// Raw SQL goes through the wrapped YxSqliteHelper rather than the IOrm interface.
				// This is the only way the method issues statements beyond create, exists and
				// select-all.
				YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				// In SQLite, BEGIN opens a transaction and END commits it. The seven inserts below
				// therefore land together, in one write rather than one per statement.
				helper.ExecuteNonQuery("begin");
				// Rows with a single reward store an empty reward_id2 and reward_count2 = 0, as
				// days 1, 2, 4, 5 and 6 do. Days 3 and 7 fill both pairs, for example 'Paint_04'
				// x5 plus 'Paint_12' x5 on day 3.
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_01', 'Day 1', 'DailyRewardInfo_01', 'UI/2_all_01.ic_buck_2', 'UI/2_all_01.ic_buck_1', 'item01', 600, '', 0)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_02', 'Day 2', 'DailyRewardInfo_02', 'UI/2_all_01.ic_gold_6', 'UI/2_all_01.ic_buck_2', 'item02', 20, '', 0)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_03', 'Day 3', 'DailyRewardInfo_03', 'UI/2_all_01.im_pic_02_2', 'UI/2_all_01.im_pic_04_2', 'Paint_04', 5, 'Paint_12', 5)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_04', 'Day 4', 'DailyRewardInfo_04', 'UI/2_all_01.ic_buck_4', 'UI/2_all_01.ic_buck_4', 'item01', 1500, '', 0)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_05', 'Day 5', 'DailyRewardInfo_05', 'UI/2_all_01.ic_buck_5', 'UI/2_all_01.ic_buck_5', 'item01', 1500, '', 0)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_06', 'Day 6', 'DailyRewardInfo_06', 'UI/2_all_01.ic_buck_6', 'UI/2_all_01.ic_buck_6', 'item01', 2000, '', 0)");
				helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_07', 'Day 7', 'DailyRewardInfo_07', 'UI/2_all_02.ic_sniper03', 'UI/2_all_01.ic_gold_6', 'WeaponInfo_03', 1, 'item02', 30)");
				// Commits the transaction opened by "begin". If a statement in between throws,
				// this line is never reached.
				helper.ExecuteNonQuery("end");
			} else {
				// Rewrites the rows when the DbInfo table is absent or its first row's value is
				// older than GetVersion(). For example, a stored "3" against GetVersion() == 4
				// rewrites the rows, while "4" skips this block. The first DbInfo row's value must
				// parse as an int, or int.Parse throws.
				if(!sqliteHelper.IsTableExist<jalriNor.Excel.DbInfo>()
				   || int.Parse(sqliteHelper.SelectAll<jalriNor.Excel.DbInfo>()[0].value) < GetVersion()){
					YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
					 // An older table may lack the second reward pair. The columns are added
					 // before the writes below, because every INSERT and UPDATE there names them
					 // and would fail without them. These ALTER statements run before "begin", so
					 // they are not part of the later transaction.
					 if(!helper.IsColumnExist("DailyRewardInfo", "reward_id2"))
						{
							helper.ExecuteQuery("ALTER TABLE DailyRewardInfo ADD COLUMN reward_id2 TEXT");
						}
					// Checked separately from reward_id2, so a table that has only one of the two
					// columns still ends up with both.
					if(!helper.IsColumnExist("DailyRewardInfo", "reward_count2"))
					{
							helper.ExecuteQuery("ALTER TABLE DailyRewardInfo ADD COLUMN reward_count2 INTEGER");
					}
					// Groups the per-row existence checks and writes of the upgrade into one
					// transaction, committed by "end".
					helper.ExecuteNonQuery("begin");
										// SELECT EXISTS yields one row with one integer, 1 if the
										// id is present and 0 if not. The unboxing cast to long
										// requires the provider to return that integer boxed as a
										// long. A result of 0 takes the insert branch, 1 takes the
										// update branch.
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_01')").Rows[0][0] == 0)
					{
					// Runs only when the id is absent, so REPLACE here acts as a plain insert of
					// the same values the fresh-table path uses.
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_01', 'Day 1', 'DailyRewardInfo_01', 'UI/2_all_01.ic_buck_2', 'UI/2_all_01.ic_buck_1', 'item01', 600, '', 0)");
					}
					else
					{
					// Rewrites every column of the existing row, including id set to its own
					// value. Any edits stored in these rows are overwritten by the fixed values on
					// each version bump.
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_01', name='Day 1', description='DailyRewardInfo_01', icon='UI/2_all_01.ic_buck_2', icon2='UI/2_all_01.ic_buck_1', reward_id='item01', reward_count=600, reward_id2='', reward_count2=0 WHERE id='DailyRewardInfo_01'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_02')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_02', 'Day 2', 'DailyRewardInfo_02', 'UI/2_all_01.ic_gold_6', 'UI/2_all_01.ic_buck_2', 'item02', 20, '', 0)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_02', name='Day 2', description='DailyRewardInfo_02', icon='UI/2_all_01.ic_gold_6', icon2='UI/2_all_01.ic_buck_2', reward_id='item02', reward_count=20, reward_id2='', reward_count2=0 WHERE id='DailyRewardInfo_02'");
					}
										// Day 3 is one of the two rows that fill
										// reward_id2/reward_count2. The UPDATE sets them
										// explicitly, so both columns just added by ALTER get real
										// values.
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_03')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_03', 'Day 3', 'DailyRewardInfo_03', 'UI/2_all_01.im_pic_02_2', 'UI/2_all_01.im_pic_04_2', 'Paint_04', 5, 'Paint_12', 5)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_03', name='Day 3', description='DailyRewardInfo_03', icon='UI/2_all_01.im_pic_02_2', icon2='UI/2_all_01.im_pic_04_2', reward_id='Paint_04', reward_count=5, reward_id2='Paint_12', reward_count2=5 WHERE id='DailyRewardInfo_03'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_04')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_04', 'Day 4', 'DailyRewardInfo_04', 'UI/2_all_01.ic_buck_4', 'UI/2_all_01.ic_buck_4', 'item01', 1500, '', 0)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_04', name='Day 4', description='DailyRewardInfo_04', icon='UI/2_all_01.ic_buck_4', icon2='UI/2_all_01.ic_buck_4', reward_id='item01', reward_count=1500, reward_id2='', reward_count2=0 WHERE id='DailyRewardInfo_04'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_05')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_05', 'Day 5', 'DailyRewardInfo_05', 'UI/2_all_01.ic_buck_5', 'UI/2_all_01.ic_buck_5', 'item01', 1500, '', 0)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_05', name='Day 5', description='DailyRewardInfo_05', icon='UI/2_all_01.ic_buck_5', icon2='UI/2_all_01.ic_buck_5', reward_id='item01', reward_count=1500, reward_id2='', reward_count2=0 WHERE id='DailyRewardInfo_05'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_06')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_06', 'Day 6', 'DailyRewardInfo_06', 'UI/2_all_01.ic_buck_6', 'UI/2_all_01.ic_buck_6', 'item01', 2000, '', 0)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_06', name='Day 6', description='DailyRewardInfo_06', icon='UI/2_all_01.ic_buck_6', icon2='UI/2_all_01.ic_buck_6', reward_id='item01', reward_count=2000, reward_id2='', reward_count2=0 WHERE id='DailyRewardInfo_06'");
					}
										// Day 7 is the other two-reward row: 'WeaponInfo_03' x1
										// plus 'item02' x30. It also takes its icon from
										// 'UI/2_all_02' rather than 'UI/2_all_01'.
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM DailyRewardInfo WHERE id='DailyRewardInfo_07')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO DailyRewardInfo(id, name, description, icon, icon2, reward_id, reward_count, reward_id2, reward_count2) VALUES ('DailyRewardInfo_07', 'Day 7', 'DailyRewardInfo_07', 'UI/2_all_02.ic_sniper03', 'UI/2_all_01.ic_gold_6', 'WeaponInfo_03', 1, 'item02', 30)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE DailyRewardInfo SET id='DailyRewardInfo_07', name='Day 7', description='DailyRewardInfo_07', icon='UI/2_all_02.ic_sniper03', icon2='UI/2_all_01.ic_gold_6', reward_id='WeaponInfo_03', reward_count=1, reward_id2='item02', reward_count2=30 WHERE id='DailyRewardInfo_07'");
					}
					// Commits all seven upserts. Nothing in this method writes the DbInfo version,
					// so the gate at the top keeps rewriting until a newer version is stored
					// elsewhere.
					helper.ExecuteNonQuery("end");
				}
			}
		}
		/// <summary>
		/// Builds or refreshes the six Golds purchase rows, 'Golds_01' to '_06'. The branch
		/// structure and version gate match the daily reward method, with no column migration step.
		/// </summary>
		public void GenerateGolds(IOrm sqliteHelper){
			if (!sqliteHelper.IsTableExist<Golds>()) {
				sqliteHelper.CreateTable<Golds>();
				YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				helper.ExecuteNonQuery("begin");
				// The fresh-table path stores price_dollars as the texts written here ('6元' …
				// '288元'). The upgrade path below writes '$1.99' … '$99.99' instead, so a row's
				// price text depends on which path last ran.
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_01', '6元', 50, 'UI/2_all_01.ic_gold_1', 'False', 20)");
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_02', '15元', 130, 'UI/2_all_01.ic_gold_2', 'True', 52)");
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_03', '28元', 300, 'UI/2_all_01.ic_gold_3', 'True', 110)");
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_04', '38元', 650, 'UI/2_all_01.ic_gold_4', 'True', 215)");
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_05', '148元', 1700, 'UI/2_all_01.ic_gold_5', 'True', 650)");
				helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_06', '288元', 3500, 'UI/2_all_01.ic_gold_6', 'True', 1500)");
				helper.ExecuteNonQuery("end");
			}else{
				
				// Same version gate as in the daily reward method: rows are rewritten only when
				// DbInfo is missing or its first value is below GetVersion().
				if(!sqliteHelper.IsTableExist<jalriNor.Excel.DbInfo>()
				   || int.Parse(sqliteHelper.SelectAll<jalriNor.Excel.DbInfo>()[0].value) < GetVersion()){
					YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
					// No IsColumnExist checks precede this block. The columns named below must
					// already exist in the stored Golds table.
					helper.ExecuteNonQuery("begin");
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_01')").Rows[0][0] == 0)
					{
					// The insert branch sets all six columns, including adfree ('False' only for
					// Golds_01, 'True' for the rest).
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_01', '$1.99', 50, 'UI/2_all_01.ic_gold_1', 'False', 20)");
					}
					else
					{
					// The UPDATE omits adfree, so an existing row keeps whatever adfree value it
					// already holds. Only id, price_dollars, count, icon and vip_point are
					// refreshed.
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_01', price_dollars='$1.99', count=50, icon='UI/2_all_01.ic_gold_1', vip_point=20 WHERE id='Golds_01'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_02')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_02', '$4.99', 130, 'UI/2_all_01.ic_gold_2', 'True', 52)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_02', price_dollars='$4.99', count=130, icon='UI/2_all_01.ic_gold_2', vip_point=52 WHERE id='Golds_02'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_03')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_03', '$9.99', 300, 'UI/2_all_01.ic_gold_3', 'True', 110)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_03', price_dollars='$9.99', count=300, icon='UI/2_all_01.ic_gold_3', vip_point=110 WHERE id='Golds_03'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_04')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_04', '$19.99', 650, 'UI/2_all_01.ic_gold_4', 'True', 215)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_04', price_dollars='$19.99', count=650, icon='UI/2_all_01.ic_gold_4', vip_point=215 WHERE id='Golds_04'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_05')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_05', '$49.99', 1700, 'UI/2_all_01.ic_gold_5', 'True', 650)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_05', price_dollars='$49.99', count=1700, icon='UI/2_all_01.ic_gold_5', vip_point=650 WHERE id='Golds_05'");
					}
										// Golds_06 is the largest pack: count 3500 and vip_point
										// 1500.
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Golds WHERE id='Golds_06')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Golds(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Golds_06', '$99.99', 3500, 'UI/2_all_01.ic_gold_6', 'True', 1500)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Golds SET id='Golds_06', price_dollars='$99.99', count=3500, icon='UI/2_all_01.ic_gold_6', vip_point=1500 WHERE id='Golds_06'");
					}
					// Commits the six Golds upserts opened by "begin".
					helper.ExecuteNonQuery("end");
				}
			}
		}
		/// <summary>
		/// Builds or refreshes the six Bucks purchase rows, 'Bucks_01' to '_06'. It follows the
		/// same create-or-upsert pattern and version gate as GenerateGolds.
		/// </summary>
		public void GenerateBucks(IOrm sqliteHelper){
			if (!sqliteHelper.IsTableExist<Bucks>()) {
				sqliteHelper.CreateTable<Bucks>();
				YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				helper.ExecuteNonQuery("begin");
				// Each count is 100 times the matching Golds count, for example 50 → 5000 and 3500
				// → 350000. The vip_point values are the same as the Golds rows, 20 through 1500.
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_01', '6元', 5000, 'UI/2_all_01.ic_buck_1', 'False', 20)");
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_02', '15元', 13000, 'UI/2_all_01.ic_buck_2', 'True', 52)");
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_03', '28元', 30000, 'UI/2_all_01.ic_buck_3', 'True', 110)");
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_04', '58元', 65000, 'UI/2_all_01.ic_buck_4', 'True', 215)");
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_05', '148元', 170000, 'UI/2_all_01.ic_buck_5', 'True', 650)");
				helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_06', '288元', 350000, 'UI/2_all_01.ic_buck_6', 'True', 1500)");
				helper.ExecuteNonQuery("end");
			}else{
				
				// Same version gate as in GenerateGolds. The first DbInfo row is parsed as an int
				// and compared with GetVersion().
				if(!sqliteHelper.IsTableExist<jalriNor.Excel.DbInfo>()
				   || int.Parse(sqliteHelper.SelectAll<jalriNor.Excel.DbInfo>()[0].value) < GetVersion()){
					YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
					helper.ExecuteNonQuery("begin");
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_01')").Rows[0][0] == 0)
					{
					// The insert branch writes adfree along with the other five columns; 'False'
					// is used only for Bucks_01.
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_01', '$1.99', 5000, 'UI/2_all_01.ic_buck_1', 'False', 20)");
					}
					else
					{
					// As in GenerateGolds, the update branch leaves adfree untouched on rows that
					// already exist.
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_01', price_dollars='$1.99', count=5000, icon='UI/2_all_01.ic_buck_1', vip_point=20 WHERE id='Bucks_01'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_02')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_02', '$4.99', 13000, 'UI/2_all_01.ic_buck_2', 'True', 52)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_02', price_dollars='$4.99', count=13000, icon='UI/2_all_01.ic_buck_2', vip_point=52 WHERE id='Bucks_02'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_03')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_03', '$9.99', 30000, 'UI/2_all_01.ic_buck_3', 'True', 110)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_03', price_dollars='$9.99', count=30000, icon='UI/2_all_01.ic_buck_3', vip_point=110 WHERE id='Bucks_03'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_04')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_04', '$19.99', 65000, 'UI/2_all_01.ic_buck_4', 'True', 215)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_04', price_dollars='$19.99', count=65000, icon='UI/2_all_01.ic_buck_4', vip_point=215 WHERE id='Bucks_04'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_05')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_05', '$49.99', 170000, 'UI/2_all_01.ic_buck_5', 'True', 650)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_05', price_dollars='$49.99', count=170000, icon='UI/2_all_01.ic_buck_5', vip_point=650 WHERE id='Bucks_05'");
					}
										if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Bucks WHERE id='Bucks_06')").Rows[0][0] == 0)
					{
					helper.ExecuteQuery("REPLACE INTO Bucks(id, price_dollars, count, icon, adfree, vip_point) VALUES ('Bucks_06', '$99.99', 350000, 'UI/2_all_01.ic_buck_6', 'True', 1500)");
					}
					else
					{
					helper.ExecuteQuery("UPDATE Bucks SET id='Bucks_06', price_dollars='$99.99', count=350000, icon='UI/2_all_01.ic_buck_6', vip_point=1500 WHERE id='Bucks_06'");
					}
					// Commits the six Bucks upserts. As in the other methods, nothing here writes
					// the DbInfo version.
					helper.ExecuteNonQuery("end");
				}
			}
		}
	}//end SniperGenerator
}//end namespace
