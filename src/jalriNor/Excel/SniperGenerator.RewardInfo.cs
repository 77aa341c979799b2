/*
 * Builds and refreshes a fixed RewardInfo table of 58 rows, each pairing an ID with an item_id, an
 * item_count and a key. GenerateRewardInfo takes one of two paths. When the table is absent, it
 * creates the table through the ORM and inserts every row. When the table exists but DbInfo is
 * missing, or the value in DbInfo's first row is below GetVersion(), it walks the same 58 IDs,
 * inserting absent rows and overwriting present ones. Both paths drop to the underlying
 * YxSqliteHelper and run raw SQL text inside one begin/end transaction; if neither condition
 * holds, nothing is written.
 */
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Excel;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Accepts any IOrm, but both write paths cast it to YxSqliteOrmHelper, so a caller passing
        /// another implementation gets an InvalidCastException. For the creation path the table has
        /// already been created by then; for the refresh path the exception comes before any SQL.
        /// Nothing is returned: the outcome is the contents of RewardInfo. Nothing here writes
        /// DbInfo, so the refresh branch runs on every call for as long as the stored value stays
        /// below GetVersion(). Each repeat leaves the same 58 rows with the same values.
        /// </summary>
        public void GenerateRewardInfo(IOrm sqliteHelper)
        {
            // Table absence is tested first, so a database without RewardInfo takes the
            // bulk-insert path whatever DbInfo holds. The version comparison is reached only when
            // RewardInfo already exists.
            if (!sqliteHelper.IsTableExist<RewardInfo>())
            {
                // The raw SQL below names the columns ID, item_id, item_count and key. The table
                // CreateTable builds from the RewardInfo type must therefore contain columns with
                // exactly those names, or every statement in this block fails.
                sqliteHelper.CreateTable<RewardInfo>();

                // The cast exposes the helper whose ExecuteNonQuery and ExecuteQuery take plain
                // SQL strings. It throws InvalidCastException when sqliteHelper is any other IOrm
                // implementation, and at that point the table created just above already exists
                // but holds no rows.
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // In SQLite, BEGIN opens a transaction and the matching END, an alias of COMMIT,
                // closes it. The 58 inserts are therefore committed as one unit rather than as 58
                // separate autocommit transactions.
                h.ExecuteNonQuery("begin");
                // The table was created moments ago, so no row can already hold this ID and
                // REPLACE INTO acts as a plain insert. The 58 IDs in this block are all distinct,
                // so no later statement here replaces an earlier one. This row and RewardInfo_21
                // are the only ones with an empty key.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_01', 'item01', 0, '')");
                // The key column is not unique across rows: RewardInfo_02 and RewardInfo_03 both
                // carry Newbee_01, so a query filtering on that key matches both of them.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_02', 'item02', 150, 'Newbee_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_03', 'WeaponInfo_02', 1, 'Newbee_01')");
                // The Elite_01 group spans five consecutive IDs, RewardInfo_04 to RewardInfo_08.
                // Two rows have counts 7000 and 400, and three WeaponInfo rows each have count 1.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_04', 'item01', 7000, 'Elite_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_05', 'item02', 400, 'Elite_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_06', 'WeaponInfo_04', 1, 'Elite_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_07', 'WeaponInfo_08', 1, 'Elite_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_08', 'WeaponInfo_11', 1, 'Elite_01')");
                // The Luxury_01 group, RewardInfo_09 to RewardInfo_13, follows the same five-row
                // shape as Elite_01, with larger counts: 12000 and 600.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_09', 'item01', 12000, 'Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_10', 'item02', 600, 'Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_11', 'WeaponInfo_06', 1, 'Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_12', 'WeaponInfo_09', 1, 'Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_13', 'WeaponInfo_12', 1, 'Luxury_01')");
                // Treasure_Basic_01 covers two rows, RewardInfo_14 and RewardInfo_15.
                // RewardInfo_16 is the only row keyed Buck_01.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_14', 'item01', 8000, 'Treasure_Basic_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_15', 'item02', 100, 'Treasure_Basic_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_16', 'item01', 18000, 'Buck_01')");
                // PowerUPs_Basic_01 gives item04, item05 and item06 a count of 8 each. The same
                // three-item pattern recurs below under PowerUPs_Luxury_01, _02 and _03, with
                // counts 5, 12 and 20.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_17', 'item04', 8, 'PowerUPs_Basic_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_18', 'item05', 8, 'PowerUPs_Basic_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_19', 'item06', 8, 'PowerUPs_Basic_01')");
                // RewardInfo_20 is the only row keyed Energy_01 and the only one using item03.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_20', 'item03', 20, 'Energy_01')");
                // Shares the empty key with RewardInfo_01, so a query on key = '' matches both of
                // these rows.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_21', 'item01', 20000, '')");
                // Treasure_Luxury_01 has a single row. Treasure_Luxury_02 and _03 each have two
                // rows: item01 and item02, with counts 35000/350 and 48000/500.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_22', 'item02', 250, 'Treasure_Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_23', 'item01', 35000, 'Treasure_Luxury_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_24', 'item02', 350, 'Treasure_Luxury_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_25', 'item01', 48000, 'Treasure_Luxury_03')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_26', 'item02', 500, 'Treasure_Luxury_03')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_27', 'item04', 5, 'PowerUPs_Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_28', 'item05', 5, 'PowerUPs_Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_29', 'item06', 5, 'PowerUPs_Luxury_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_30', 'item04', 12, 'PowerUPs_Luxury_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_31', 'item05', 12, 'PowerUPs_Luxury_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_32', 'item06', 12, 'PowerUPs_Luxury_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_33', 'item04', 20, 'PowerUPs_Luxury_03')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_34', 'item05', 20, 'PowerUPs_Luxury_03')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_35', 'item06', 20, 'PowerUPs_Luxury_03')");
                // From here through RewardInfo_48, each key equals its own item_id and every count
                // is 1. That gives thirteen rows, one per WeaponInfo ID from WeaponInfo_02 to
                // WeaponInfo_16, with no rows for _07 or _10.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_36', 'WeaponInfo_02', 1, 'WeaponInfo_02')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_37', 'WeaponInfo_03', 1, 'WeaponInfo_03')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_38', 'WeaponInfo_04', 1, 'WeaponInfo_04')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_39', 'WeaponInfo_05', 1, 'WeaponInfo_05')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_40', 'WeaponInfo_06', 1, 'WeaponInfo_06')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_41', 'WeaponInfo_08', 1, 'WeaponInfo_08')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_42', 'WeaponInfo_09', 1, 'WeaponInfo_09')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_43', 'WeaponInfo_11', 1, 'WeaponInfo_11')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_44', 'WeaponInfo_12', 1, 'WeaponInfo_12')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_45', 'WeaponInfo_13', 1, 'WeaponInfo_13')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_46', 'WeaponInfo_14', 1, 'WeaponInfo_14')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_47', 'WeaponInfo_15', 1, 'WeaponInfo_15')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_48', 'WeaponInfo_16', 1, 'WeaponInfo_16')");
                // Easter_01 spans RewardInfo_49 to RewardInfo_51: one weapon plus 10000 item01 and
                // 200 item02.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_49', 'WeaponInfo_18', 1, 'Easter_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_50', 'item01', 10000, 'Easter_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_51', 'item02', 200, 'Easter_01')");
                // Soccer_01 is the largest group, with seven rows from RewardInfo_52 to
                // RewardInfo_58. It holds three weapons, 20 each of item04 to item06, and 300
                // item02.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_52', 'WeaponInfo_24', 1, 'Soccer_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_53', 'WeaponInfo_25', 1, 'Soccer_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_54', 'WeaponInfo_26', 1, 'Soccer_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_55', 'item04', 20, 'Soccer_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_56', 'item05', 20, 'Soccer_01')");
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_57', 'item06', 20, 'Soccer_01')");
                // To add a row, add it here and also as a check/insert/update block in the refresh
                // branch, with identical values in both places. Otherwise a newly created table
                // and a refreshed one would end up with different contents.
                h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_58', 'item02', 300, 'Soccer_01')");
                // Commits the transaction opened by begin above, so the inserts become durable
                // together.
                h.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // This is the refresh branch. It runs when RewardInfo exists and either DbInfo is
                // missing or the first DbInfo row's value, parsed as int, is below GetVersion().
                // The || short-circuits, so SelectAll<DbInfo>() runs only when DbInfo exists.
                // int.Parse throws FormatException on non-numeric text, and [0] assumes at least
                // one row. Example: a stored "3" against a GetVersion() of 4 gives 3 < 4, so this
                // branch runs; a stored "4" skips it.
                YxSqliteHelper h = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // One transaction wraps every existence check and write in this branch, so all 58
                // rows are brought to their listed values in a single commit.
                h.ExecuteNonQuery("begin");

                // SELECT EXISTS produces a single cell holding 0 or 1. The (long) cast is an
                // unbox, so Rows[0][0] must hold a boxed Int64; any other boxed numeric type
                // throws InvalidCastException. Only IDs RewardInfo_01 to RewardInfo_58 are
                // examined, so rows with any other ID are neither read nor deleted.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_01')").Rows[0][0] == 0)
                {
                    // The check just found no row with this ID, so REPLACE INTO adds a new one
                    // with the listed values.
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_01', 'item01', 0, '')");
                }
                else
                {
                    // Rewrites all four columns of the existing row. Assigning ID its own value
                    // leaves the row's identity unchanged while item_id, item_count and key are
                    // reset. For example, a stored item_count of 50 for RewardInfo_01 becomes 0.
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_01', item_id='item01', item_count=0, key='' WHERE ID='RewardInfo_01'");
                }

                // Each block handles exactly one ID. Its values must match the corresponding
                // REPLACE in the creation branch: here, item02, 150 and Newbee_01 for
                // RewardInfo_02.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_02')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_02', 'item02', 150, 'Newbee_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_02', item_id='item02', item_count=150, key='Newbee_01' WHERE ID='RewardInfo_02'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_03')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_03', 'WeaponInfo_02', 1, 'Newbee_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_03', item_id='WeaponInfo_02', item_count=1, key='Newbee_01' WHERE ID='RewardInfo_03'");
                }

                // Worked trace for RewardInfo_04. Suppose the row is present with item01, 5000,
                // Elite_01. EXISTS returns 1, so the comparison with 0 is false and control goes
                // to the UPDATE branch instead of this insert.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_04')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_04', 'item01', 7000, 'Elite_01')");
                }
                else
                {
                    // Continuing that trace, this UPDATE sets item_count from 5000 to 7000.
                    // item_id and key are rewritten with the values they already held, so only the
                    // count changes.
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_04', item_id='item01', item_count=7000, key='Elite_01' WHERE ID='RewardInfo_04'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_05')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_05', 'item02', 400, 'Elite_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_05', item_id='item02', item_count=400, key='Elite_01' WHERE ID='RewardInfo_05'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_06')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_06', 'WeaponInfo_04', 1, 'Elite_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_06', item_id='WeaponInfo_04', item_count=1, key='Elite_01' WHERE ID='RewardInfo_06'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_07')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_07', 'WeaponInfo_08', 1, 'Elite_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_07', item_id='WeaponInfo_08', item_count=1, key='Elite_01' WHERE ID='RewardInfo_07'");
                }

                // Every ID costs one EXISTS query plus one write, so a full refresh issues 116
                // statements between begin and end: 58 reads and 58 writes.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_08')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_08', 'WeaponInfo_11', 1, 'Elite_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_08', item_id='WeaponInfo_11', item_count=1, key='Elite_01' WHERE ID='RewardInfo_08'");
                }

                // Luxury_01 refresh starts here and covers RewardInfo_09 to RewardInfo_13,
                // mirroring the five rows inserted under that key in the creation branch.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_09')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_09', 'item01', 12000, 'Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_09', item_id='item01', item_count=12000, key='Luxury_01' WHERE ID='RewardInfo_09'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_10')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_10', 'item02', 600, 'Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_10', item_id='item02', item_count=600, key='Luxury_01' WHERE ID='RewardInfo_10'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_11')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_11', 'WeaponInfo_06', 1, 'Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_11', item_id='WeaponInfo_06', item_count=1, key='Luxury_01' WHERE ID='RewardInfo_11'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_12')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_12', 'WeaponInfo_09', 1, 'Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_12', item_id='WeaponInfo_09', item_count=1, key='Luxury_01' WHERE ID='RewardInfo_12'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_13')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_13', 'WeaponInfo_12', 1, 'Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_13', item_id='WeaponInfo_12', item_count=1, key='Luxury_01' WHERE ID='RewardInfo_13'");
                }

                // The two Treasure_Basic_01 rows, RewardInfo_14 and RewardInfo_15, are refreshed
                // here and in the next block.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_14')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_14', 'item01', 8000, 'Treasure_Basic_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_14', item_id='item01', item_count=8000, key='Treasure_Basic_01' WHERE ID='RewardInfo_14'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_15')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_15', 'item02', 100, 'Treasure_Basic_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_15', item_id='item02', item_count=100, key='Treasure_Basic_01' WHERE ID='RewardInfo_15'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_16')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_16', 'item01', 18000, 'Buck_01')");
                }
                else
                {
                    // If an existing RewardInfo_16 carried some other key, this UPDATE puts it
                    // back to Buck_01 along with item01 and 18000, because all columns are
                    // overwritten rather than only the ones that differ.
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_16', item_id='item01', item_count=18000, key='Buck_01' WHERE ID='RewardInfo_16'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_17')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_17', 'item04', 8, 'PowerUPs_Basic_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_17', item_id='item04', item_count=8, key='PowerUPs_Basic_01' WHERE ID='RewardInfo_17'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_18')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_18', 'item05', 8, 'PowerUPs_Basic_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_18', item_id='item05', item_count=8, key='PowerUPs_Basic_01' WHERE ID='RewardInfo_18'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_19')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_19', 'item06', 8, 'PowerUPs_Basic_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_19', item_id='item06', item_count=8, key='PowerUPs_Basic_01' WHERE ID='RewardInfo_19'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_20')").Rows[0][0] == 0)
                {
                    // A missing RewardInfo_20 is inserted with item03 and 20 under Energy_01, the
                    // only row using that item.
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_20', 'item03', 20, 'Energy_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_20', item_id='item03', item_count=20, key='Energy_01' WHERE ID='RewardInfo_20'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_21')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_21', 'item01', 20000, '')");
                }
                else
                {
                    // Writes the empty key together with item01 and 20000, matching the creation
                    // branch's value for RewardInfo_21.
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_21', item_id='item01', item_count=20000, key='' WHERE ID='RewardInfo_21'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_22')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_22', 'item02', 250, 'Treasure_Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_22', item_id='item02', item_count=250, key='Treasure_Luxury_01' WHERE ID='RewardInfo_22'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_23')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_23', 'item01', 35000, 'Treasure_Luxury_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_23', item_id='item01', item_count=35000, key='Treasure_Luxury_02' WHERE ID='RewardInfo_23'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_24')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_24', 'item02', 350, 'Treasure_Luxury_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_24', item_id='item02', item_count=350, key='Treasure_Luxury_02' WHERE ID='RewardInfo_24'");
                }

                // RewardInfo_25 and RewardInfo_26 make up Treasure_Luxury_03 and hold the largest
                // counts in the table: 48000 item01 and 500 item02.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_25')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_25', 'item01', 48000, 'Treasure_Luxury_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_25', item_id='item01', item_count=48000, key='Treasure_Luxury_03' WHERE ID='RewardInfo_25'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_26')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_26', 'item02', 500, 'Treasure_Luxury_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_26', item_id='item02', item_count=500, key='Treasure_Luxury_03' WHERE ID='RewardInfo_26'");
                }

                // The three PowerUPs_Luxury tiers are refreshed from here through RewardInfo_35.
                // Each tier has three rows, for item04, item05 and item06, with counts 5, 12 and
                // 20 respectively.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_27')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_27', 'item04', 5, 'PowerUPs_Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_27', item_id='item04', item_count=5, key='PowerUPs_Luxury_01' WHERE ID='RewardInfo_27'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_28')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_28', 'item05', 5, 'PowerUPs_Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_28', item_id='item05', item_count=5, key='PowerUPs_Luxury_01' WHERE ID='RewardInfo_28'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_29')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_29', 'item06', 5, 'PowerUPs_Luxury_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_29', item_id='item06', item_count=5, key='PowerUPs_Luxury_01' WHERE ID='RewardInfo_29'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_30')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_30', 'item04', 12, 'PowerUPs_Luxury_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_30', item_id='item04', item_count=12, key='PowerUPs_Luxury_02' WHERE ID='RewardInfo_30'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_31')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_31', 'item05', 12, 'PowerUPs_Luxury_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_31', item_id='item05', item_count=12, key='PowerUPs_Luxury_02' WHERE ID='RewardInfo_31'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_32')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_32', 'item06', 12, 'PowerUPs_Luxury_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_32', item_id='item06', item_count=12, key='PowerUPs_Luxury_02' WHERE ID='RewardInfo_32'");
                }

                // PowerUPs_Luxury_03 starts here with count 20 for each of its three items.
                // Soccer_01 repeats that count for the same three items.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_33')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_33', 'item04', 20, 'PowerUPs_Luxury_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_33', item_id='item04', item_count=20, key='PowerUPs_Luxury_03' WHERE ID='RewardInfo_33'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_34')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_34', 'item05', 20, 'PowerUPs_Luxury_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_34', item_id='item05', item_count=20, key='PowerUPs_Luxury_03' WHERE ID='RewardInfo_34'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_35')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_35', 'item06', 20, 'PowerUPs_Luxury_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_35', item_id='item06', item_count=20, key='PowerUPs_Luxury_03' WHERE ID='RewardInfo_35'");
                }

                // The thirteen self-keyed weapon rows, where key equals item_id and the count is
                // 1, are refreshed from here through RewardInfo_48.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_36')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_36', 'WeaponInfo_02', 1, 'WeaponInfo_02')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_36', item_id='WeaponInfo_02', item_count=1, key='WeaponInfo_02' WHERE ID='RewardInfo_36'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_37')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_37', 'WeaponInfo_03', 1, 'WeaponInfo_03')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_37', item_id='WeaponInfo_03', item_count=1, key='WeaponInfo_03' WHERE ID='RewardInfo_37'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_38')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_38', 'WeaponInfo_04', 1, 'WeaponInfo_04')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_38', item_id='WeaponInfo_04', item_count=1, key='WeaponInfo_04' WHERE ID='RewardInfo_38'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_39')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_39', 'WeaponInfo_05', 1, 'WeaponInfo_05')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_39', item_id='WeaponInfo_05', item_count=1, key='WeaponInfo_05' WHERE ID='RewardInfo_39'");
                }

                // WeaponInfo_06 appears under two IDs: RewardInfo_40 here under its own key, and
                // RewardInfo_11 under Luxury_01. Each ID is checked and written independently.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_40')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_40', 'WeaponInfo_06', 1, 'WeaponInfo_06')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_40', item_id='WeaponInfo_06', item_count=1, key='WeaponInfo_06' WHERE ID='RewardInfo_40'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_41')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_41', 'WeaponInfo_08', 1, 'WeaponInfo_08')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_41', item_id='WeaponInfo_08', item_count=1, key='WeaponInfo_08' WHERE ID='RewardInfo_41'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_42')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_42', 'WeaponInfo_09', 1, 'WeaponInfo_09')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_42', item_id='WeaponInfo_09', item_count=1, key='WeaponInfo_09' WHERE ID='RewardInfo_42'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_43')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_43', 'WeaponInfo_11', 1, 'WeaponInfo_11')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_43', item_id='WeaponInfo_11', item_count=1, key='WeaponInfo_11' WHERE ID='RewardInfo_43'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_44')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_44', 'WeaponInfo_12', 1, 'WeaponInfo_12')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_44', item_id='WeaponInfo_12', item_count=1, key='WeaponInfo_12' WHERE ID='RewardInfo_44'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_45')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_45', 'WeaponInfo_13', 1, 'WeaponInfo_13')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_45', item_id='WeaponInfo_13', item_count=1, key='WeaponInfo_13' WHERE ID='RewardInfo_45'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_46')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_46', 'WeaponInfo_14', 1, 'WeaponInfo_14')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_46', item_id='WeaponInfo_14', item_count=1, key='WeaponInfo_14' WHERE ID='RewardInfo_46'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_47')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_47', 'WeaponInfo_15', 1, 'WeaponInfo_15')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_47', item_id='WeaponInfo_15', item_count=1, key='WeaponInfo_15' WHERE ID='RewardInfo_47'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_48')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_48', 'WeaponInfo_16', 1, 'WeaponInfo_16')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_48', item_id='WeaponInfo_16', item_count=1, key='WeaponInfo_16' WHERE ID='RewardInfo_48'");
                }

                // Easter_01 refresh covers RewardInfo_49 to RewardInfo_51. The first of these
                // three rows holds WeaponInfo_18.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_49')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_49', 'WeaponInfo_18', 1, 'Easter_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_49', item_id='WeaponInfo_18', item_count=1, key='Easter_01' WHERE ID='RewardInfo_49'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_50')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_50', 'item01', 10000, 'Easter_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_50', item_id='item01', item_count=10000, key='Easter_01' WHERE ID='RewardInfo_50'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_51')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_51', 'item02', 200, 'Easter_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_51', item_id='item02', item_count=200, key='Easter_01' WHERE ID='RewardInfo_51'");
                }

                // Soccer_01 refresh covers the last seven IDs, RewardInfo_52 to RewardInfo_58,
                // starting with its three weapons.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_52')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_52', 'WeaponInfo_24', 1, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_52', item_id='WeaponInfo_24', item_count=1, key='Soccer_01' WHERE ID='RewardInfo_52'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_53')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_53', 'WeaponInfo_25', 1, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_53', item_id='WeaponInfo_25', item_count=1, key='Soccer_01' WHERE ID='RewardInfo_53'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_54')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_54', 'WeaponInfo_26', 1, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_54', item_id='WeaponInfo_26', item_count=1, key='Soccer_01' WHERE ID='RewardInfo_54'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_55')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_55', 'item04', 20, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_55', item_id='item04', item_count=20, key='Soccer_01' WHERE ID='RewardInfo_55'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_56')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_56', 'item05', 20, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_56', item_id='item05', item_count=20, key='Soccer_01' WHERE ID='RewardInfo_56'");
                }

                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_57')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_57', 'item06', 20, 'Soccer_01')");
                }
                else
                {
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_57', item_id='item06', item_count=20, key='Soccer_01' WHERE ID='RewardInfo_57'");
                }

                // RewardInfo_58 is the last ID visited. Once its block finishes, every ID from
                // RewardInfo_01 to RewardInfo_58 exists with the listed values.
                if ((long)h.ExecuteQuery("SELECT EXISTS(SELECT * FROM RewardInfo WHERE ID='RewardInfo_58')").Rows[0][0] == 0)
                {
                    h.ExecuteQuery("REPLACE INTO RewardInfo(ID, item_id, item_count, key) VALUES ('RewardInfo_58', 'item02', 300, 'Soccer_01')");
                }
                else
                {
                    // Resets the last Soccer_01 row to item02 and 300. Any change to these values
                    // must also be made in the creation branch's REPLACE for RewardInfo_58.
                    h.ExecuteQuery("UPDATE RewardInfo SET ID='RewardInfo_58', item_id='item02', item_count=300, key='Soccer_01' WHERE ID='RewardInfo_58'");
                }

                // Commits the whole refresh. The checks and writes above take effect together, as
                // one transaction.
                h.ExecuteNonQuery("end");
            }
        }
    }
}
