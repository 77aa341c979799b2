/*
 * Writes a fixed set of sixty-one rows (level, exp threshold, hp, a type and count pair, and a
 * rank title) into a SQLite Levelup table, through an IOrm whose concrete type must wrap a raw
 * YxSqliteHelper. The IOrm checks whether tables exist, creates the table and reads DbInfo. Every
 * row write is sent as a literal SQL string on the unwrapped helper, between a begin and an end.
 * GenerateLevelup takes one of two branches and returns. Nothing here writes DbInfo, so repeated
 * calls with the same stored value and the same GetVersion() take the same branch, and neither
 * branch deletes a row.
 */
using UnityEngine;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;
using YxSqlite = jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel{
	public partial class SniperGenerator : Generator {
		
		
		
		/// <summary>
		/// Brings the Levelup table to the shipped progression of sixty levels plus one closing
		/// row. There are two paths. A missing table is created and filled in one pass. An existing
		/// table is refreshed row by row, but only when the DbInfo version is missing or older than
		/// GetVersion(). The same values appear once in each path, so a change to any level must be
		/// made in both places or the two paths will disagree.
		/// </summary>
		public void GenerateLevelup(IOrm sqliteHelper){
			// The table's existence decides the path. A new table can hold no stale rows, so it
			// can be filled with plain writes and no per-row existence checks.
			if (!sqliteHelper.IsTableExist<Levelup>()){
				// The table must exist before the raw SQL below runs, because those statements
				// name Levelup and its columns directly.
				sqliteHelper.CreateTable<Levelup>();
				// Raw SQL needs the underlying YxSqliteHelper, so this cast requires the IOrm
				// passed in to be a YxSqliteOrmHelper. Any other implementation throws
				// InvalidCastException here.
				YxSqlite.YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				// All the writes up to "end" share one SQLite transaction, and "end" is SQLite's
				// synonym for COMMIT. Without the pair, each REPLACE would commit and sync on its
				// own, which makes sixty-one writes much slower.
				helper.ExecuteNonQuery("begin");
				// Level 1 starts at exp 0 and is the only level whose type is '0.0' with count 0.
				// Every later level gives 'item02' with count 2.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_01', 1, 0, 400, '0.0', 0, 'Basic Private')");
				// Exp values are cumulative and strictly increasing, and the gaps widen as levels
				// rise. For example, 0 to 45 to 75 to 114 to 185 gives steps of 45, 30, 39 and 71.
				// At the top, level 59 to 60 is 216610 - 205979 = 10631. Keep the order increasing
				// when editing, since each row's exp sits between its neighbours.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_02', 2, 45, 450, 'item02', 2, 'Basic Private')");
				// Level 3 sits only 30 above level 2. This is the one place in the table where a
				// step is smaller than the one before it (45, then 30), and every later step is
				// larger than the one before it. Hp still rises by 50, from 450 to 500.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_03', 3, 75, 500, 'item02', 2, 'Basic Private')");
				// Up to General, the rank title changes every three levels: levels 4 to 6 are
				// 'Private' and 7 to 9 are 'Private 1st Class'. Levels 1 to 3 share 'Basic
				// Private'. Levels 55 to 60 all stay 'General'.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_04', 4, 114, 560, 'item02', 2, 'Private')");
				// Level 5 needs 185, which is 71 above level 4's 114, and hp gains 70 to reach
				// 630. Whatever ExecuteQuery returns is discarded on each of these writes; only
				// the write itself matters here.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_05', 5, 185, 630, 'item02', 2, 'Private')");
				// Level 6 at 286 is 101 above level 5, and from this step on the exp thresholds
				// follow the regular pattern traced on the next row.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_06', 6, 286, 700, 'item02', 2, 'Private')");
				// From here the steps grow by a rising amount: 101 into level 6, 137 into level 7,
				// then 179 and 227 into levels 8 and 9. Each step exceeds the one before by 36, 42
				// and 48, which is 6 more each level. That extra 6 holds on every row up to level
				// 60.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_07', 7, 423, 790, 'item02', 2, 'Private 1st Class')");
				// Level 8 needs 179 more exp than level 7. Hp gains 90 for the second level in a
				// row (700 to 790 to 880), so hp steps do not follow the exp pattern.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_08', 8, 602, 880, 'item02', 2, 'Private 1st Class')");
				// Level 9 closes the 'Private 1st Class' band with exp 829, a step of 227. Its hp
				// of 990 is 110 above level 8, and the next row's 1110 adds 120.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_09', 9, 829, 990, 'item02', 2, 'Private 1st Class')");
				// Hp also rises with every level. At level 10 it happens to equal the exp value,
				// 1110.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_10', 10, 1110, 1110, 'item02', 2, 'Corporal')");
				// Hp gains only 110 here, after level 10 gained 120, so hp steps can shrink even
				// though every hp value stays above the one before it. Exp moves by 341, which is
				// 60 more than the 281 step into level 10.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_11', 11, 1451, 1220, 'item02', 2, 'Corporal')");
				// IDs are zero-padded to two digits, so their string order matches level order:
				// 'Levelup_09' sorts before 'Levelup_10', and 'Levelup_12' before 'Levelup_13'. A
				// third digit would break this, since 'Levelup_100' sorts before 'Levelup_11'.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_12', 12, 1858, 1340, 'item02', 2, 'Corporal')");
				// The 'Sergeant' band starts at level 13, with exp 2337 (a step of 479) and hp
				// 1480.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_13', 13, 2337, 1480, 'item02', 2, 'Sergeant')");
				// Every ID in this list is distinct, so no REPLACE in this pass overwrites a row
				// written earlier in the same pass, and a completed pass leaves sixty-one rows.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_14', 14, 2894, 1620, 'item02', 2, 'Sergeant')");
				// Level 15's hp of 1789 is not a multiple of ten, unlike its neighbours 1620 and
				// 1960, and the steps on either side of it are 169 and 171. The same holds for hp
				// at levels 26, 38, 41 and 43; every other hp value ends in zero.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_15', 15, 3535, 1789, 'item02', 2, 'Sergeant')");
				// 'Sergeant 1st Class' begins at level 16, with exp 4266, which is 731 above level
				// 15.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_16', 16, 4266, 1960, 'item02', 2, 'Sergeant 1st Class')");
				// Hp jumps 200 here, from 1960 to 2160, and then gains 220 and 230 over the next
				// two rows.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_17', 17, 5093, 2160, 'item02', 2, 'Sergeant 1st Class')");
				// Level 18's exp of 6022 comes 929 after level 17, the last step below one
				// thousand.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_18', 18, 6022, 2380, 'item02', 2, 'Sergeant 1st Class')");
				// 'Master Sergeant' starts at level 19, and its exp step of 1037 is the first
				// above one thousand.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_19', 19, 7059, 2610, 'item02', 2, 'Master Sergeant')");
				// Hp grows by just 140 here (2610 to 2750), after 230 on the row before, and then
				// by 130 into level 21. After that, gains of 150, 150, 160 and 160 follow.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_20', 20, 8210, 2750, 'item02', 2, 'Master Sergeant')");
				// Level 21 ends the 'Master Sergeant' band. Its hp step of 130 is the smallest
				// since level 11's 110.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_21', 21, 9481, 2880, 'item02', 2, 'Master Sergeant')");
				// Level 22 has the first exp threshold above ten thousand, at 10878, and opens the
				// 'Warrant Officer' band.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_22', 22, 10878, 3030, 'item02', 2, 'Warrant Officer')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_23', 23, 12407, 3180, 'item02', 2, 'Warrant Officer')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_24', 24, 14074, 3340, 'item02', 2, 'Warrant Officer')");
				// Level 25 moves to 'Chief Warrant Officer' with exp 15885, which is 1811 above
				// level 24.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_25', 25, 15885, 3500, 'item02', 2, 'Chief Warrant Officer')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_26', 26, 17846, 3679, 'item02', 2, 'Chief Warrant Officer')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_27', 27, 19963, 3860, 'item02', 2, 'Chief Warrant Officer')");
				// Officer titles begin at level 28 with '2nd Lieutenant'. The step into this level
				// is 2279, which is 162 more than the 2117 before it.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_28', 28, 22242, 4060, 'item02', 2, '2nd Lieutenant')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_29', 29, 24689, 4260, 'item02', 2, '2nd Lieutenant')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_30', 30, 27310, 4470, 'item02', 2, '2nd Lieutenant')");
				// Level 31 passes thirty thousand exp at 30111, and hp reaches 4700 after a gain
				// of 230.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_31', 31, 30111, 4700, 'item02', 2, '1st Lieutenant')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_32', 32, 33098, 4930, 'item02', 2, '1st Lieutenant')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_33', 33, 36277, 5180, 'item02', 2, '1st Lieutenant')");
				// 'Captain' starts at level 34, and exp 39654 is 3377 above level 33.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_34', 34, 39654, 5440, 'item02', 2, 'Captain')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_35', 35, 43235, 5710, 'item02', 2, 'Captain')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_36', 36, 47026, 5990, 'item02', 2, 'Captain')");
				// Level 37 is the first 'Major' row and has the first threshold above fifty
				// thousand, at 51033.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_37', 37, 51033, 6290, 'item02', 2, 'Major')");
				// Hp of 6609 at level 38 comes 319 after 6290, and the next row's 6940 is 331
				// higher.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_38', 38, 55262, 6609, 'item02', 2, 'Major')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_39', 39, 59719, 6940, 'item02', 2, 'Major')");
				// At level 40 hp gains only 210 (6940 to 7150), after a gain of 331 into level 39.
				// This is another point where the hp steps drop back. 'Lieutenant Colonel' starts
				// here.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_40', 40, 64410, 7150, 'item02', 2, 'Lieutenant Colonel')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_41', 41, 69341, 7359, 'item02', 2, 'Lieutenant Colonel')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_42', 42, 74518, 7580, 'item02', 2, 'Lieutenant Colonel')");
				// 'Colonel' starts at level 43, and its hp of 7809 is 229 above level 42's 7580.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_43', 43, 79947, 7809, 'item02', 2, 'Colonel')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_44', 44, 85634, 8040, 'item02', 2, 'Colonel')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_45', 45, 91585, 8280, 'item02', 2, 'Colonel')");
				// Level 46 opens the 'Brigadier General' band, and exp 97806 is 6221 above level
				// 45.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_46', 46, 97806, 8530, 'item02', 2, 'Brigadier General')");
				// Level 47 has the first threshold above one hundred thousand, 104303, with a step
				// of 6497.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_47', 47, 104303, 8790, 'item02', 2, 'Brigadier General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_48', 48, 111082, 9050, 'item02', 2, 'Brigadier General')");
				// 'Major General' starts at level 49, with exp 118149 and hp 9320.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_49', 49, 118149, 9320, 'item02', 2, 'Major General')");
				// Level 50 needs 125510 exp, and hp rises 280 to 9600.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_50', 50, 125510, 9600, 'item02', 2, 'Major General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_51', 51, 133171, 9890, 'item02', 2, 'Major General')");
				// Level 52 brings 'Lieutenant General' and the first hp value above ten thousand,
				// 10190.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_52', 52, 141138, 10190, 'item02', 2, 'Lieutenant General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_53', 53, 149417, 10490, 'item02', 2, 'Lieutenant General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_54', 54, 158014, 10810, 'item02', 2, 'Lieutenant General')");
				// Level 55 opens the last rank band with exp 166935, which is 8921 above level 54.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_55', 55, 166935, 11130, 'item02', 2, 'General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_56', 56, 176186, 11470, 'item02', 2, 'General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_57', 57, 185773, 11810, 'item02', 2, 'General')");
				// Near the top, hp rises in equal pairs: 300 into levels 52 and 53, 320 into 54
				// and 55, 340 into 56 and 57, 360 into 58 and 59, and then 380 into level 60.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_58', 58, 195702, 12170, 'item02', 2, 'General')");
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_59', 59, 205979, 12530, 'item02', 2, 'General')");
				// Level 60 is the highest real level. Its step is 354 larger than the 10277 step
				// into level 59, and that step was itself 348 larger than the one before. This
				// keeps the growth rising by 6 each level through to the end.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_60', 60, 216610, 12910, 'item02', 2, 'General')");
				// This row sits after level 60 with level 0, hp 0 and exp 999999, which is above
				// every real threshold (the highest is 216610). It is written in both paths, so it
				// must be kept along with the sixty levels.
				helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('', 0, 999999, 0, '', 0, '')");
				// Commits everything written since "begin".
				helper.ExecuteNonQuery("end");
				// A table created just now already holds the current rows, so the version check
				// below is skipped.
				return;
			}
			// The || short-circuits. When DbInfo is absent, SelectAll is never called and the
			// refresh always runs. When DbInfo is present, the first row must exist and its value
			// must parse as an integer. Otherwise the [0] index or int.Parse throws before any
			// write is made. An equal or newer stored version leaves the table untouched.
			if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion()){
				// Same cast as in the create path, with the same requirement that the IOrm be a
				// YxSqliteOrmHelper.
				YxSqlite.YxSqliteHelper helper = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
				// One transaction covers all sixty-one check-and-write pairs, so the refresh
				// commits as a whole at "end".
				helper.ExecuteNonQuery("begin");
				// SELECT EXISTS yields 0 or 1 as an SQLite integer. The unboxing cast to long
				// assumes the helper returns it as Int64, and unboxing to any other type would
				// throw InvalidCastException. A 0 means the row is missing and must be inserted. A
				// 1 means the stored row is overwritten in place.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_01')").Rows[0][0] == 0){
					// This runs only when no row has this ID, so REPLACE acts as a plain insert
					// here. Rows added by a newer version are created this way on an older table.
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_01', 1, 0, 400, '0.0', 0, 'Basic Private')");
				}
				else{
					// Every column is rewritten, including ID with its own value, so a refreshed
					// row ends up identical to a freshly inserted one. The WHERE clause limits the
					// write to this single ID and leaves rows with other IDs alone.
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_01', level=1, exp=0, hp=400, type='0.0', count=0, rank='Basic Private' WHERE ID='Levelup_01'");
				}
				// For each of the sixty-one IDs, the refresh issues one SELECT and one write, 122
				// statements in all. Each lookup matches the ID string exactly, so a stored
				// 'Levelup_2' would not be found for 'Levelup_02'.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_02')").Rows[0][0] == 0){
					// The values in this REPLACE must match those in the UPDATE below, as well as
					// the create path's row for level 2. The insert or overwrite branch is chosen
					// per row, so any mismatch would make the result depend on whether the row
					// already existed.
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_02', 2, 45, 450, 'item02', 2, 'Basic Private')");
				}
				else{
					// Every level from here on follows the same pattern: check existence, then
					// either insert or overwrite all columns with the values from the create path.
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_02', level=2, exp=45, hp=450, type='item02', count=2, rank='Basic Private' WHERE ID='Levelup_02'");
				}
				// Rows are visited in level order, 01 through 60, followed by the closing row.
				// Each pair touches only its own ID, so this order does not change the final
				// table.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_03')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_03', 3, 75, 500, 'item02', 2, 'Basic Private')");
				}
				else{
					// This UPDATE writes back 'Basic Private' and the other six columns even when
					// the stored row for level 3 holds different values.
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_03', level=3, exp=75, hp=500, type='item02', count=2, rank='Basic Private' WHERE ID='Levelup_03'");
				}
				// Level 4 is where the title changes from 'Basic Private' to 'Private', and a
				// stored row with any other title for this ID is rewritten here.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_04')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_04', 4, 114, 560, 'item02', 2, 'Private')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_04', level=4, exp=114, hp=560, type='item02', count=2, rank='Private' WHERE ID='Levelup_04'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_05')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_05', 5, 185, 630, 'item02', 2, 'Private')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_05', level=5, exp=185, hp=630, type='item02', count=2, rank='Private' WHERE ID='Levelup_05'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_06')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_06', 6, 286, 700, 'item02', 2, 'Private')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_06', level=6, exp=286, hp=700, type='item02', count=2, rank='Private' WHERE ID='Levelup_06'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_07')").Rows[0][0] == 0){
					// The rank titles contain spaces and digits but no apostrophe, so they fit in
					// single-quoted literals as written. A title with an apostrophe would need the
					// quote doubled inside the literal, or the statement would fail to parse.
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_07', 7, 423, 790, 'item02', 2, 'Private 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_07', level=7, exp=423, hp=790, type='item02', count=2, rank='Private 1st Class' WHERE ID='Levelup_07'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_08')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_08', 8, 602, 880, 'item02', 2, 'Private 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_08', level=8, exp=602, hp=880, type='item02', count=2, rank='Private 1st Class' WHERE ID='Levelup_08'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_09')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_09', 9, 829, 990, 'item02', 2, 'Private 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_09', level=9, exp=829, hp=990, type='item02', count=2, rank='Private 1st Class' WHERE ID='Levelup_09'");
				}
				// If a lookup fails or returns no rows, Rows[0] throws. Control then leaves the
				// method before end is reached, so this method does not commit any of the writes
				// made since begin.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_10')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_10', 10, 1110, 1110, 'item02', 2, 'Corporal')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_10', level=10, exp=1110, hp=1110, type='item02', count=2, rank='Corporal' WHERE ID='Levelup_10'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_11')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_11', 11, 1451, 1220, 'item02', 2, 'Corporal')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_11', level=11, exp=1451, hp=1220, type='item02', count=2, rank='Corporal' WHERE ID='Levelup_11'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_12')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_12', 12, 1858, 1340, 'item02', 2, 'Corporal')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_12', level=12, exp=1858, hp=1340, type='item02', count=2, rank='Corporal' WHERE ID='Levelup_12'");
				}
				// Both branches write all seven columns again, so a row that differs only in its
				// rank still has every column rewritten.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_13')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_13', 13, 2337, 1480, 'item02', 2, 'Sergeant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_13', level=13, exp=2337, hp=1480, type='item02', count=2, rank='Sergeant' WHERE ID='Levelup_13'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_14')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_14', 14, 2894, 1620, 'item02', 2, 'Sergeant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_14', level=14, exp=2894, hp=1620, type='item02', count=2, rank='Sergeant' WHERE ID='Levelup_14'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_15')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_15', 15, 3535, 1789, 'item02', 2, 'Sergeant')");
				}
				else{
					// An UPDATE whose WHERE clause matches nothing changes no rows and raises no
					// error. That case does not arise here, because the EXISTS just before
					// returned 1 inside the same transaction.
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_15', level=15, exp=3535, hp=1789, type='item02', count=2, rank='Sergeant' WHERE ID='Levelup_15'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_16')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_16', 16, 4266, 1960, 'item02', 2, 'Sergeant 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_16', level=16, exp=4266, hp=1960, type='item02', count=2, rank='Sergeant 1st Class' WHERE ID='Levelup_16'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_17')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_17', 17, 5093, 2160, 'item02', 2, 'Sergeant 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_17', level=17, exp=5093, hp=2160, type='item02', count=2, rank='Sergeant 1st Class' WHERE ID='Levelup_17'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_18')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_18', 18, 6022, 2380, 'item02', 2, 'Sergeant 1st Class')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_18', level=18, exp=6022, hp=2380, type='item02', count=2, rank='Sergeant 1st Class' WHERE ID='Levelup_18'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_19')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_19', 19, 7059, 2610, 'item02', 2, 'Master Sergeant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_19', level=19, exp=7059, hp=2610, type='item02', count=2, rank='Master Sergeant' WHERE ID='Levelup_19'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_20')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_20', 20, 8210, 2750, 'item02', 2, 'Master Sergeant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_20', level=20, exp=8210, hp=2750, type='item02', count=2, rank='Master Sergeant' WHERE ID='Levelup_20'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_21')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_21', 21, 9481, 2880, 'item02', 2, 'Master Sergeant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_21', level=21, exp=9481, hp=2880, type='item02', count=2, rank='Master Sergeant' WHERE ID='Levelup_21'");
				}
				// The 'Warrant Officer' band starts at level 22 in the refresh as well, with exp
				// 10878.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_22')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_22', 22, 10878, 3030, 'item02', 2, 'Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_22', level=22, exp=10878, hp=3030, type='item02', count=2, rank='Warrant Officer' WHERE ID='Levelup_22'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_23')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_23', 23, 12407, 3180, 'item02', 2, 'Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_23', level=23, exp=12407, hp=3180, type='item02', count=2, rank='Warrant Officer' WHERE ID='Levelup_23'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_24')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_24', 24, 14074, 3340, 'item02', 2, 'Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_24', level=24, exp=14074, hp=3340, type='item02', count=2, rank='Warrant Officer' WHERE ID='Levelup_24'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_25')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_25', 25, 15885, 3500, 'item02', 2, 'Chief Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_25', level=25, exp=15885, hp=3500, type='item02', count=2, rank='Chief Warrant Officer' WHERE ID='Levelup_25'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_26')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_26', 26, 17846, 3679, 'item02', 2, 'Chief Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_26', level=26, exp=17846, hp=3679, type='item02', count=2, rank='Chief Warrant Officer' WHERE ID='Levelup_26'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_27')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_27', 27, 19963, 3860, 'item02', 2, 'Chief Warrant Officer')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_27', level=27, exp=19963, hp=3860, type='item02', count=2, rank='Chief Warrant Officer' WHERE ID='Levelup_27'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_28')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_28', 28, 22242, 4060, 'item02', 2, '2nd Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_28', level=28, exp=22242, hp=4060, type='item02', count=2, rank='2nd Lieutenant' WHERE ID='Levelup_28'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_29')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_29', 29, 24689, 4260, 'item02', 2, '2nd Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_29', level=29, exp=24689, hp=4260, type='item02', count=2, rank='2nd Lieutenant' WHERE ID='Levelup_29'");
				}
				// Level 30 is the midpoint of the sixty levels. Its exp of 27310 is about an
				// eighth of level 60's 216610, because the steps keep widening.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_30')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_30', 30, 27310, 4470, 'item02', 2, '2nd Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_30', level=30, exp=27310, hp=4470, type='item02', count=2, rank='2nd Lieutenant' WHERE ID='Levelup_30'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_31')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_31', 31, 30111, 4700, 'item02', 2, '1st Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_31', level=31, exp=30111, hp=4700, type='item02', count=2, rank='1st Lieutenant' WHERE ID='Levelup_31'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_32')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_32', 32, 33098, 4930, 'item02', 2, '1st Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_32', level=32, exp=33098, hp=4930, type='item02', count=2, rank='1st Lieutenant' WHERE ID='Levelup_32'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_33')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_33', 33, 36277, 5180, 'item02', 2, '1st Lieutenant')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_33', level=33, exp=36277, hp=5180, type='item02', count=2, rank='1st Lieutenant' WHERE ID='Levelup_33'");
				}
				// Whenever the refresh runs, it rewrites all sixty-one rows, whether or not their
				// values changed, because each branch always writes. No stored value is compared
				// with the new one.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_34')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_34', 34, 39654, 5440, 'item02', 2, 'Captain')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_34', level=34, exp=39654, hp=5440, type='item02', count=2, rank='Captain' WHERE ID='Levelup_34'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_35')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_35', 35, 43235, 5710, 'item02', 2, 'Captain')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_35', level=35, exp=43235, hp=5710, type='item02', count=2, rank='Captain' WHERE ID='Levelup_35'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_36')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_36', 36, 47026, 5990, 'item02', 2, 'Captain')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_36', level=36, exp=47026, hp=5990, type='item02', count=2, rank='Captain' WHERE ID='Levelup_36'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_37')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_37', 37, 51033, 6290, 'item02', 2, 'Major')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_37', level=37, exp=51033, hp=6290, type='item02', count=2, rank='Major' WHERE ID='Levelup_37'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_38')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_38', 38, 55262, 6609, 'item02', 2, 'Major')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_38', level=38, exp=55262, hp=6609, type='item02', count=2, rank='Major' WHERE ID='Levelup_38'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_39')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_39', 39, 59719, 6940, 'item02', 2, 'Major')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_39', level=39, exp=59719, hp=6940, type='item02', count=2, rank='Major' WHERE ID='Levelup_39'");
				}
				// Both branches for level 40 hold hp 7150, the point where hp growth drops back in
				// the create path too.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_40')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_40', 40, 64410, 7150, 'item02', 2, 'Lieutenant Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_40', level=40, exp=64410, hp=7150, type='item02', count=2, rank='Lieutenant Colonel' WHERE ID='Levelup_40'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_41')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_41', 41, 69341, 7359, 'item02', 2, 'Lieutenant Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_41', level=41, exp=69341, hp=7359, type='item02', count=2, rank='Lieutenant Colonel' WHERE ID='Levelup_41'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_42')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_42', 42, 74518, 7580, 'item02', 2, 'Lieutenant Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_42', level=42, exp=74518, hp=7580, type='item02', count=2, rank='Lieutenant Colonel' WHERE ID='Levelup_42'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_43')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_43', 43, 79947, 7809, 'item02', 2, 'Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_43', level=43, exp=79947, hp=7809, type='item02', count=2, rank='Colonel' WHERE ID='Levelup_43'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_44')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_44', 44, 85634, 8040, 'item02', 2, 'Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_44', level=44, exp=85634, hp=8040, type='item02', count=2, rank='Colonel' WHERE ID='Levelup_44'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_45')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_45', 45, 91585, 8280, 'item02', 2, 'Colonel')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_45', level=45, exp=91585, hp=8280, type='item02', count=2, rank='Colonel' WHERE ID='Levelup_45'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_46')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_46', 46, 97806, 8530, 'item02', 2, 'Brigadier General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_46', level=46, exp=97806, hp=8530, type='item02', count=2, rank='Brigadier General' WHERE ID='Levelup_46'");
				}
				// From here to level 60 the thresholds stay well below the 999999 of the closing
				// row. Level 60's 216610 is under a quarter of it.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_47')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_47', 47, 104303, 8790, 'item02', 2, 'Brigadier General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_47', level=47, exp=104303, hp=8790, type='item02', count=2, rank='Brigadier General' WHERE ID='Levelup_47'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_48')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_48', 48, 111082, 9050, 'item02', 2, 'Brigadier General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_48', level=48, exp=111082, hp=9050, type='item02', count=2, rank='Brigadier General' WHERE ID='Levelup_48'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_49')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_49', 49, 118149, 9320, 'item02', 2, 'Major General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_49', level=49, exp=118149, hp=9320, type='item02', count=2, rank='Major General' WHERE ID='Levelup_49'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_50')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_50', 50, 125510, 9600, 'item02', 2, 'Major General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_50', level=50, exp=125510, hp=9600, type='item02', count=2, rank='Major General' WHERE ID='Levelup_50'");
				}
				// Level 51 closes 'Major General' with hp 9890, the last hp value below ten
				// thousand.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_51')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_51', 51, 133171, 9890, 'item02', 2, 'Major General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_51', level=51, exp=133171, hp=9890, type='item02', count=2, rank='Major General' WHERE ID='Levelup_51'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_52')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_52', 52, 141138, 10190, 'item02', 2, 'Lieutenant General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_52', level=52, exp=141138, hp=10190, type='item02', count=2, rank='Lieutenant General' WHERE ID='Levelup_52'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_53')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_53', 53, 149417, 10490, 'item02', 2, 'Lieutenant General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_53', level=53, exp=149417, hp=10490, type='item02', count=2, rank='Lieutenant General' WHERE ID='Levelup_53'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_54')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_54', 54, 158014, 10810, 'item02', 2, 'Lieutenant General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_54', level=54, exp=158014, hp=10810, type='item02', count=2, rank='Lieutenant General' WHERE ID='Levelup_54'");
				}
				// 'General' begins at level 55 in both branches, and the same title string is
				// written for each of the six levels that remain.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_55')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_55', 55, 166935, 11130, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_55', level=55, exp=166935, hp=11130, type='item02', count=2, rank='General' WHERE ID='Levelup_55'");
				}
				// From level 56 to 60, the type 'item02', the count 2 and the title 'General'
				// repeat unchanged. Only the ID, level, exp and hp move from row to row.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_56')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_56', 56, 176186, 11470, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_56', level=56, exp=176186, hp=11470, type='item02', count=2, rank='General' WHERE ID='Levelup_56'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_57')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_57', 57, 185773, 11810, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_57', level=57, exp=185773, hp=11810, type='item02', count=2, rank='General' WHERE ID='Levelup_57'");
				}
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_58')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_58', 58, 195702, 12170, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_58', level=58, exp=195702, hp=12170, type='item02', count=2, rank='General' WHERE ID='Levelup_58'");
				}
				// Level 59's exp of 205979 is the first above two hundred thousand.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_59')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_59', 59, 205979, 12530, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_59', level=59, exp=205979, hp=12530, type='item02', count=2, rank='General' WHERE ID='Levelup_59'");
				}
				// Level 60 is the last numbered ID checked. Rows with any other ID are never
				// looked up and keep whatever they hold.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='Levelup_60')").Rows[0][0] == 0){
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('Levelup_60', 60, 216610, 12910, 'item02', 2, 'General')");
				}
				else{
					helper.ExecuteQuery("UPDATE Levelup SET ID='Levelup_60', level=60, exp=216610, hp=12910, type='item02', count=2, rank='General' WHERE ID='Levelup_60'");
				}
				// The closing row is checked and rewritten the same way as the levels, so its exp
				// of 999999 is restored on every refresh.
				if ((long)helper.ExecuteQuery("SELECT EXISTS(SELECT * FROM Levelup WHERE ID='')").Rows[0][0] == 0){
					// With level 0, this row comes before level 1 when rows are sorted by level,
					// but after level 60 when they are sorted by exp, since 999999 is greater than
					// 216610.
					helper.ExecuteQuery("REPLACE INTO Levelup(ID, level, exp, hp, type, count, rank) VALUES ('', 0, 999999, 0, '', 0, '')");
				}
				else{
					// The columns ID, type and rank are set to '' rather than NULL, just as in the
					// insert branch, so both branches leave the same row.
					helper.ExecuteQuery("UPDATE Levelup SET ID='', level=0, exp=999999, hp=0, type='', count=0, rank='' WHERE ID=''");
				}
				// Commits the refresh. Rows are only rewritten by this method when GetVersion() is
				// raised above the stored DbInfo value, so changed numbers reach existing
				// databases only after that value is bumped.
				helper.ExecuteNonQuery("end");
			}
			
		}
		
		
	}
}
