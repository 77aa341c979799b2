/*
 * Seeds the CharacterInfo table with 116 fixed appearance presets. Each preset is keyed by an ID
 * string and names an asset for each of fourteen columns. GenerateCharacterInfo first asks the ORM
 * whether the table exists. If it does not, the method creates the table and writes every preset
 * with REPLACE INTO inside a single begin/end transaction. If it does, work happens only when the
 * DbInfo table is absent or its stored version is below GetVersion(). In that case each of the
 * same 116 IDs is probed with SELECT EXISTS and then either inserted or fully overwritten. Both
 * branches hold identical values for every ID in the same order, so a preset edit must be made in
 * all three statements that carry it.
 */
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    /// <summary>
    /// The class has no fields and shares no state between calls; everything it does goes through
    /// the IOrm passed in. Besides the database, the only other input it reads is
    /// this.GetVersion(), the target data version used by the upgrade check.
    /// </summary>
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// 狙击关卡人物  Excels/狙击人物信息表.csv
        /// </summary>
        public void GenerateCharacterInfo(IOrm sqliteHelper)
        {
            // This check picks the path. A missing CharacterInfo table means a fresh database and
            // a full seed. An existing table, even an empty one, goes to the version-gated branch,
            // where an absent ID makes its EXISTS probe return 0 and is then added by REPLACE.
            if (!sqliteHelper.IsTableExist<CharacterInfo>())
            {
                // CreateTable builds the table from the CharacterInfo type. All SQL below assumes
                // that table is named exactly CharacterInfo and has the columns ID, hat,
                // clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head,
                // accessory, item and prop. Renaming the type changes nameof(CharacterInfo) in the
                // REPLACE statements but not the literal table name in the upgrade branch's SELECT
                // and UPDATE text.
                sqliteHelper.CreateTable<CharacterInfo>();
                // The explicit cast throws InvalidCastException unless the IOrm given is a
                // YxSqliteOrmHelper. Its sqliteHelper member gives the lower-level helper that
                // runs raw SQL text, which the rest of the method needs for REPLACE, begin and
                // end.
                YxSqliteHelper helperInstance = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // begin is sent as plain SQL and opens one SQLite transaction around all 116
                // writes, so the end statement commits them together instead of each statement
                // committing on its own. ExecuteNonQuery fits because begin returns no rows.
                helperInstance.ExecuteNonQuery("begin");
                // REPLACE INTO is SQLite's INSERT OR REPLACE: a row that clashes on a unique key
                // is deleted and the new one inserted. In the table just created it acts as a
                // plain insert. Every column is listed, and a slot with nothing in it gets ''
                // (empty text, not NULL). The interpolation only inserts nameof(CharacterInfo),
                // the values are all literals, and the ExecuteQuery result is discarded.
                // CharacterInfo_201 leaves hat, pants_in, beard, hair and prop empty, and it is
                // the only preset using clothing_M_accessory_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_201', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_01', 'clothing_M_item_01', '')");
                // CharacterInfo_202 fills only the inner layers (clothes_in and pants_in) and
                // leaves clothes_out and pants_out empty. It shares clothing_M_item_01 with 201.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_202', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', 'clothing_M_item_01', '')");
                // CharacterInfo_203 is the only preset with clothing_M_hat_02. Its accessory and
                // both beard and hair are empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_203', 'clothing_M_hat_02', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                // CharacterInfo_204 leaves clothes_in empty under clothing_M_upper_outside_04, and
                // both that top and clothing_M_hat_03 appear in no other preset.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_204', 'clothing_M_hat_03', '', 'clothing_M_upper_outside_04', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                // CharacterInfo_205 is the first preset in the sequence to fill both beard and
                // hair; 201 through 204 leave both empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_205', '', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_03', '')");
                // CharacterInfo_206, 207 and 208 share hat_01, upper_inside_03, lower_outside_01,
                // shoes_01, hair_M_03 and item_04. They differ only in clothes_out, beard and
                // accessory, and this one has accessory_03 with no beard.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_206', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_04', '')");
                // CharacterInfo_207 differs from 206 by adding clothing_M_upper_outside_02 and
                // npc_beard_10 and by dropping the accessory.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_207', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                // CharacterInfo_208 matches 206 except that it has npc_beard_03 and an empty
                // accessory. It is the last preset to use clothing_M_hat_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_208', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                // CharacterInfo_209 layers upper_outside_01 over upper_inside_02 and keeps
                // accessory_03, but leaves item empty, unlike 206 through 208.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_209', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_210 leaves hat, pants_in, beard, accessory, item and prop all
                // empty. Its only extras beyond clothing are hair_M_01 and the common hand and
                // head.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_210', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_211 wears the same clothing as 209 but swaps its accessory for
                // npc_beard_04 and hair_M_08. CharacterInfo_211_1, near the end of this list,
                // repeats every value here and adds clothing_M_hat_09.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_212 uses clothing_M_upper_outside_11, which appears again only in
                // CharacterInfo_24_R.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_212', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_05', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_213 leaves clothes_in empty, and it is the only preset with
                // clothing_M_upper_outside_07 and clothing_M_accessory_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_213', '', '', 'clothing_M_upper_outside_07', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_06', '', '')");
                // CharacterInfo_214 is the only preset with clothing_M_item_02. It combines it
                // with npc_beard_10 and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_214', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_02', '')");
                // CharacterInfo_215 starts the run of accessory_08, which is shared only with 216
                // and 218.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_215', '', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                // CharacterInfo_216 is 215 with clothing_M_upper_outside_03 added and
                // lower_outside_02 in place of lower_outside_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_216', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                // CharacterInfo_217 follows 202's pattern of inner layers only (clothes_in and
                // pants_in with both outside slots empty), with shoes_07 instead of shoes_08.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_217', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                // CharacterInfo_218 keeps 217's upper_inside_08 and shoes_07 but switches to
                // lower_outside_01, and it adds hair_M_04 with accessory_08.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_218', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_07', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                // CharacterInfo_219 leaves clothes_in empty and uses lower_outside_05, a pair of
                // trousers shared only with 213.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_219', '', '', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                // CharacterInfo_220 also leaves clothes_in empty. It uses accessory_02, which only
                // it and 221 carry.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_220', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', '', '')");
                // CharacterInfo_221 is the last of the plain numbered IDs before the _R series,
                // and it pairs accessory_02 with clothing_M_item_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_221', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', 'clothing_M_item_03', '')");
                // The _R series starts here, with IDs 01_R to 91_R written in order.
                // CharacterInfo_01_R combines hat_07 with inner layers only, leaving both outside
                // slots empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_01_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_02_R is the only preset with npc_beard_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_02_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_01', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_03_R layers upper_outside_05 over upper_inside_10 and has both
                // npc_beard_09 and hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_03_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_02', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_04_R has a beard (npc_beard_04) but an empty hair slot, and it
                // uses lower_outside_06 like 03_R, 05_R and 06_R.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_04_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_03', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_05_R matches 04_R's empty slots exactly, but with upper_inside_09,
                // shoes_06 and npc_beard_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_05_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_06', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_06_R differs from 04_R in upper_inside_10, shoes_04 and an added
                // hair_M_05; the beard stays npc_beard_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_06_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_04', 'npc_beard_04', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_07_R is the first _R preset to fill both pants_in and pants_out
                // (lower_inside_01 under lower_outside_10).
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_07_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_08_R pairs npc_beard_07 with hair_M_08 over upper_inside_09 and
                // upper_outside_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_08_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_07', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_09_R has hat_06 and both trouser layers (lower_inside_01 and
                // lower_outside_03), with beard and hair empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_09_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_10_R has an outside top (upper_outside_02) but only an inside
                // trouser layer (lower_inside_03), with pants_out empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_10_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_11_R leaves clothes_out, pants_out, beard, hair, accessory and
                // item all empty beneath hat_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_11_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_12_R has no hat, and it pairs lower_inside_05 with npc_beard_03
                // and hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_12_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_05', 'npc_beard_03', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_13_R has the same empty slots as 11_R, with upper_inside_02,
                // lower_inside_05 and shoes_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_13_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_14_R is the first preset with npc_beard_11. It is worn with hat_05
                // and hair_M_03, so hat, beard and hair are all filled.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_14_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_15_R has the same empty slots as 11_R and 13_R: hat_06 with
                // upper_inside_09, lower_inside_04 and shoes_05.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_15_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_05', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_16_R pairs hat_06 with accessory_03 and an outside trouser layer
                // only (lower_outside_07).
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_16_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_17_R uses upper_outside_09 over upper_inside_07 with hair_M_01.
                // Its hat, beard, accessory and item are empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_17_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_18_R leaves clothes_in empty under upper_outside_08 and carries
                // hat_07 and accessory_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_18_R', 'clothing_M_hat_07', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_19_R also leaves clothes_in empty under upper_outside_08, but it
                // has npc_beard_04 and hair_M_08 instead of a hat.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_19_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_20_R has an outside top with no inside top and an inside trouser
                // layer with no outside one: clothes_in and pants_out are empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_20_R', '', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_21_R has inner layers only (upper_inside_04 and lower_inside_02)
                // and carries accessory_07 with hair_M_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_21_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_22_R repeats accessory_07 from 21_R, with upper_inside_07,
                // lower_outside_09, shoes_01 and hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_22_R', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_23_R pairs hat_04 with npc_beard_08 and leaves the hair slot
                // empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_23_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_24_R is the second and last preset with upper_outside_11, shared
                // with 212. It has npc_beard_08 and an empty hair slot.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_24_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_08', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_25_R is the first _R preset with accessory_04, worn with
                // npc_beard_08 and no hair.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_25_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_26_R is one of only two _R presets with clothing_M_item_01 (the
                // other is 33_R), and it fills both trouser layers.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_26_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                // CharacterInfo_27_R fills hat, both tops, both trouser layers, shoes and beard;
                // only hair, accessory, item and prop stay empty. 40_R and 41_R share this shape.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_27_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_03', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_28_R has upper_outside_05 over upper_inside_02, lower_outside_07,
                // npc_beard_09 and hair_M_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_28_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_29_R leaves clothes_in empty under upper_outside_10 while carrying
                // npc_beard_09, hair_M_01 and accessory_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_29_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_09', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_30_R has a single top (upper_inside_10) and single trousers
                // (lower_outside_04), with npc_beard_03 and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_30_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_31_R has hat_05 and npc_beard_06 over upper_inside_10 and
                // upper_outside_09, with an empty hair slot.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_31_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_32_R has hair_M_04 with no beard, upper_outside_03 over
                // upper_inside_05, and lower_outside_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_32_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_33_R carries clothing_M_item_01 with npc_beard_03 and hair_M_02.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_33_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                // CharacterInfo_34_R fills hat, beard and hair together (hat_05, npc_beard_10,
                // hair_M_02) over inner layers only.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_34_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_35_R leaves clothes_in empty but fills both trouser layers and
                // hat_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_35_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', 'npc_beard_07', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_36_R pairs upper_outside_05 with lower_outside_09, shoes_08,
                // npc_beard_07 and hair_M_02.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_36_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_08', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_37_R has inner layers only, shoes_06, hair_M_06 and accessory_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_37_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_06', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_38_R has hat_04 and npc_beard_05 over inner layers only, with an
                // empty hair slot.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_38_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_02', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_39_R fills hat, beard and hair at once, and its only empty
                // clothing slot is clothes_out.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_39_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_08', 'npc_beard_06', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_40_R has every clothing slot filled from hat to shoes plus
                // npc_beard_03, like 27_R and 41_R.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_40_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_41_R is the third fully clothed preset, using lower_outside_11 and
                // hat_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_41_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_42_R has upper_outside_02 over upper_inside_10 with
                // lower_inside_05 only, and both npc_beard_10 and hair_M_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_42_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', 'npc_beard_10', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_43_R leaves clothes_in empty but fills both trouser layers, beard
                // and hair.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_43_R', '', '', 'clothing_M_upper_outside_08', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_04', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_44_R has the same empty slots as 09_R but uses lower_outside_10
                // and shoes_08.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_44_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_45_R leaves clothes_in empty under hat_04 and upper_outside_08,
                // with npc_beard_04 and no hair.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_45_R', 'clothing_M_hat_04', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_46_R has inner layers only, shoes_06, npc_beard_10 and hair_M_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_46_R', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_47_R has both trouser layers (lower_inside_01 and
                // lower_outside_11) and hair_M_06, but no outside top or beard.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_47_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_48_R pairs upper_outside_03 and lower_outside_09 with npc_beard_06
                // and hair_M_05.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_48_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_07', 'npc_beard_06', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_49_R has hat_05 and hair_M_06 with lower_inside_02 and an empty
                // pants_out.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_49_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_50_R uses upper_outside_09 over upper_inside_01 with
                // lower_inside_02, npc_beard_10 and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_50_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_51_R has the same empty slots as 38_R, with hat_06,
                // upper_inside_09, lower_inside_02 and npc_beard_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_51_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_52_R pairs upper_outside_05 with lower_outside_08, shoes_07,
                // npc_beard_07 and hair_M_02.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_52_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_53_R matches 52_R's trousers and shoes but has no beard,
                // upper_outside_06 and hair_M_05.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_53_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_54_R fills both tops, both trouser layers, npc_beard_11 and
                // hair_M_06, leaving only hat, accessory, item and prop empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_54_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_55_R has upper_outside_09 over upper_inside_02 with
                // lower_inside_02 alone and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_55_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_56_R has inner layers only (upper_inside_03 and lower_inside_05)
                // and hair_M_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_56_R', '', 'clothing_M_upper_inside_03', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_57_R has one top, one trouser layer and shoes; hat, outside
                // layers, beard, hair, accessory and item are all empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_57_R', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_58_R has hat_05 and npc_beard_03 over inner layers only.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_58_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_59_R leaves only hat, item and prop empty: both tops, both trouser
                // layers, beard, hair and accessory_04 are all filled.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_59_R', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_04', 'clothing_M_shoes_04', 'npc_beard_05', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_60_R has accessory_04, npc_beard_04 and hair_M_01, with
                // lower_inside_03 alone for trousers.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_60_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_61_R has hat_04, both trouser layers and npc_beard_04, but no
                // outside top.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_61_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_62_R has both trouser layers (lower_inside_01 and
                // lower_outside_11), npc_beard_05 and hair_M_01, but no outside top.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_62_R', '', 'clothing_M_upper_inside_01', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_02', 'npc_beard_05', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_63_R leaves clothes_in empty under upper_outside_08 with
                // lower_outside_01, npc_beard_04 and hair_M_02.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_63_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_64_R has hat_06 and npc_beard_09 with upper_outside_01 and
                // lower_outside_07, and an empty hair slot.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_64_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_01', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_65_R pairs upper_outside_02 and lower_inside_02 with shoes_05 and
                // hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_65_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_05', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_66_R has hat_04 with both trouser layers and npc_beard_08, and no
                // outside top.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_66_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_67_R fills hat, beard and hair together (hat_04, npc_beard_03,
                // hair_M_01) with both tops.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_67_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_68_R has hat_06 and both tops over lower_inside_04; beard and hair
                // are empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_68_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_06', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_69_R has both tops, lower_inside_04, npc_beard_07 and hair_M_05.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_69_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_04', 'npc_beard_07', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_70_R has both trouser layers, npc_beard_10 and hair_M_07, but no
                // outside top.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_70_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_07', 'npc_beard_10', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_71_R has hat_05 and npc_beard_08 with one top and one trouser
                // layer.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_71_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_04', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_72_R fills both tops and both trouser layers with npc_beard_07 and
                // hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_72_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_07', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_73_R matches 72_R's empty slots, with upper_inside_09,
                // upper_outside_09, npc_beard_11 and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_73_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_74_R fills both tops, both trouser layers, npc_beard_09 and
                // accessory_04, with hair empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_74_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_02', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_75_R has hat_07 and both tops over lower_inside_03 alone, with
                // npc_beard_05.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_75_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_76_R has one top (upper_inside_09), lower_outside_09, npc_beard_08
                // and hair_M_04.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_76_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_08', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_77_R fills both tops and both trouser layers with shoes_08,
                // npc_beard_05 and hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_77_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_08', 'npc_beard_05', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_78_R has hat_07 and accessory_07 with no beard or hair.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_78_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_79_R has inner layers only with npc_beard_09 and hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_79_R', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_07', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_80_R fills both tops, both trouser layers, npc_beard_11 and
                // accessory_04, with hair empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_80_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', 'npc_beard_11', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_81_R is the only preset with npc_beard_02, and it is the last _R
                // preset using npc_M_hand_01 and npc_M_head_01.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_81_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_02', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_82_R begins the run 82_R to 91_R. These are the only presets whose
                // hand and head are npc_M_hand_02 and npc_M_head_02, and every preset outside that
                // run uses the _01 pair.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_82_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_07', '', '')");
                // CharacterInfo_83_R uses the _02 hand and head with both tops and
                // lower_outside_03; hat, beard, hair and accessory are empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_83_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_84_R uses the _02 hand and head and leaves clothes_in empty under
                // upper_outside_10.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_84_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_08', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_85_R uses the _02 hand and head with just upper_inside_01,
                // lower_outside_01 and shoes_01; every other optional slot is empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_85_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_86_R uses the _02 hand and head with upper_outside_03 over
                // upper_inside_05, lower_outside_08 and shoes_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_86_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_87_R uses the _02 hand and head and is one of two presets in this
                // run with hair (hair_M_02); the other is 89_R.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_87_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_88_R uses the _02 hand and head, the run's only hats besides 82_R
                // (hat_06), and accessory_03, with clothes_in empty.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_88_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_03', '', '')");
                // CharacterInfo_89_R uses the _02 hand and head, leaves clothes_in empty, and has
                // hair_M_07.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_89_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_90_R uses the _02 hand and head with only upper_outside_08,
                // lower_outside_09 and shoes_04 as clothing.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_90_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                // CharacterInfo_91_R ends the _R series and the _02 hand/head run, and it is the
                // run's only preset with a beard (npc_beard_11).
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_91_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_06', 'npc_beard_11', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_04', '', '')");
                // CharacterInfo_211_1 copies every value of CharacterInfo_211 and adds
                // clothing_M_hat_09, the only use of that hat. It is a separate key, so it does
                // not replace 211.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211_1', 'clothing_M_hat_09', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_222 has inner layers only (upper_inside_07 and lower_inside_03)
                // with shoes_07 and hair_M_03.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_222', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_07', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_223 has the same empty slots as 222, with upper_inside_08,
                // lower_inside_04, shoes_08 and hair_M_06.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_223', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                // CharacterInfo_224 is the only preset whose item is clothing_M_item_03_1. It is
                // the last row written before the commit.
                helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_224', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_03_1', '')");

                // end is SQLite's END TRANSACTION, another name for COMMIT, so the 116 rows become
                // durable together only here. This branch writes no DbInfo row, so it leaves
                // unchanged the version value that the other branch compares.
                helperInstance.ExecuteNonQuery("end");
            }
            else
            {
                // Because || short-circuits, SelectAll is not called when DbInfo is missing, and
                // the upgrade runs. Otherwise the first DbInfo row's value text goes through
                // int.Parse: a DbInfo with no rows makes indexing [0] throw, and non-numeric text
                // makes int.Parse throw FormatException. Example: stored value "3" with
                // GetVersion() returning 4 gives 3 < 4, so the block runs; stored "4" skips it and
                // leaves every existing row as it is. This branch also writes nothing to DbInfo.
                if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < this.GetVersion())
                {
                    // Same cast as the fresh branch: it throws unless the ORM is a
                    // YxSqliteOrmHelper, and it yields the helper that accepts raw SQL.
                    YxSqliteHelper helperInstance = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                    // Opens one transaction around all 116 probes and writes, so the commit at end
                    // applies every insert and update at once.
                    helperInstance.ExecuteNonQuery("begin");
                    // SELECT EXISTS always returns exactly one row with one cell, 1 or 0. The
                    // (long) cast unboxes that cell and relies on it holding a boxed Int64;
                    // unboxing to any other type throws InvalidCastException. For
                    // CharacterInfo_201, 0 sends control to REPLACE and 1 sends it to UPDATE.
                    if ((long)helperInstance.ExecuteQuery("SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_201')").Rows[0][0] == 0)
                    {
                        // This runs only when the probe found no CharacterInfo_201 row, so REPLACE
                        // INTO acts as a plain insert with the same values as the fresh-database
                        // branch.
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_201', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_01', 'clothing_M_item_01', '')");
                    }
                    else
                    {
                        // UPDATE rewrites the existing row in place and sets every listed column.
                        // Setting ID to the value already matched by WHERE changes nothing. Any
                        // older text in hat, pants_in, beard, hair or prop is cleared to '', so
                        // the row ends up identical to the fresh seed for 201.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_201', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_02', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_01', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_201'");
                    }
                    // Probe for CharacterInfo_202: a row written by an earlier data version yields
                    // 1 and takes the UPDATE path.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_202')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_202', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', 'clothing_M_item_01', '')");
                    }
                    else
                    {
                        // Overwrites 202 in place and clears hat, clothes_out, pants_out, beard,
                        // hair and prop, so an older outside top or outside trousers would not
                        // survive.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_202', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_202'");
                    }
                    // Probe for CharacterInfo_203: the WHERE test is an exact text match on ID, so
                    // only this key counts.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_203')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_203', 'clothing_M_hat_02', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                    }
                    else
                    {
                        // Overwrites 203 and clears clothes_out, pants_in, beard, hair, accessory
                        // and prop, while setting hat to clothing_M_hat_02.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_203', hat='clothing_M_hat_02', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_203'");
                    }
                    // Probe for CharacterInfo_204; the result chooses between inserting it and
                    // overwriting it, and exactly one of the two runs.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_204')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_204', 'clothing_M_hat_03', '', 'clothing_M_upper_outside_04', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                    }
                    else
                    {
                        // Overwrites 204 and clears clothes_in, pants_in, beard, hair, item and
                        // prop, so an older inside top would be removed.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_204', hat='clothing_M_hat_03', clothes_in='', clothes_out='clothing_M_upper_outside_04', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_204'");
                    }
                    // Probe for CharacterInfo_205: 0 inserts it and 1 rewrites it; either way the
                    // row ends with npc_beard_03 and hair_M_05.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_205')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_205', '', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_03', '')");
                    }
                    else
                    {
                        // Overwrites 205 and clears hat, clothes_out, pants_in, accessory and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_205', hat='', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_03', prop='' WHERE ID='CharacterInfo_205'");
                    }
                    // Probe for CharacterInfo_206, the first of the three hat_01 presets.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_206')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_206', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_04', '')");
                    }
                    else
                    {
                        // Overwrites 206 and clears clothes_out, pants_in, beard and prop, keeping
                        // hair_M_03 and accessory_03.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_206', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_206'");
                    }
                    // Probe for CharacterInfo_207; its result decides the path only for this key,
                    // and the probes for 206 and 208 run separately.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_207')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_207', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_02', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                    }
                    else
                    {
                        // Overwrites 207 and clears only pants_in, accessory and prop, since every
                        // other column holds a named asset.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_207', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='clothing_M_upper_outside_02', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_207'");
                    }
                    // Probe for CharacterInfo_208, the last hat_01 preset.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_208')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_208', 'clothing_M_hat_01', 'clothing_M_upper_inside_03', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_04', '')");
                    }
                    else
                    {
                        // Overwrites 208 and clears clothes_out, pants_in, accessory and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_208', hat='clothing_M_hat_01', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_04', prop='' WHERE ID='CharacterInfo_208'");
                    }
                    // Probe for CharacterInfo_209: 1 means an earlier version already stored it.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_209')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_209', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 209 and clears hat, pants_in, beard, item and prop, so an
                        // older item on this row would be removed.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_209', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_209'");
                    }
                    // Probe for CharacterInfo_210; a missing row is added by REPLACE.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_210')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_210', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 210 and clears hat, pants_in, beard, accessory, item and
                        // prop, leaving hair_M_01 as its only extra.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_210', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_210'");
                    }
                    // Probe for CharacterInfo_211. Whatever it finds has no effect on 211_1, which
                    // is probed on its own later in this branch.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_211')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 211 and clears hat, pants_in, accessory, item and prop, so
                        // 211 stays hatless even though 211_1 has hat_09.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_211', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_211'");
                    }
                    // Probe for CharacterInfo_212; the (long) comparison to 0 picks the branch.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_212')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_212', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_05', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 212 and clears hat, pants_in, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_212', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_11', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_05', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_212'");
                    }
                    // Probe for CharacterInfo_213, which has no inside top.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_213')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_213', '', '', 'clothing_M_upper_outside_07', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_06', '', '')");
                    }
                    else
                    {
                        // Overwrites 213 and clears hat, clothes_in, pants_in, beard, hair, item
                        // and prop, so any older inside top is removed.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_213', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_07', pants_in='', pants_out='clothing_M_lower_outside_05', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_06', item='', prop='' WHERE ID='CharacterInfo_213'");
                    }
                    // Probe for CharacterInfo_214, the preset carrying item_02.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_214')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_214', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_02', '')");
                    }
                    else
                    {
                        // Overwrites 214 and clears hat, clothes_out, pants_in, accessory and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_214', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_02', prop='' WHERE ID='CharacterInfo_214'");
                    }
                    // Probe for CharacterInfo_215: 0 means the table lacked it, so it is inserted.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_215')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_215', '', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                    }
                    else
                    {
                        // Overwrites 215 and clears hat, clothes_out, pants_in, beard, hair, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_215', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_215'");
                    }
                    // Probe for CharacterInfo_216.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_216')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_216', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                    }
                    else
                    {
                        // Overwrites 216 and clears hat, pants_in, beard, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_216', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_216'");
                    }
                    // Probe for CharacterInfo_217, which has inner layers only.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_217')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_217', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                    }
                    else
                    {
                        // Overwrites 217 and clears hat, clothes_out, pants_out, beard, hair, item
                        // and prop, so both outside layers end up empty.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_217', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_217'");
                    }
                    // Probe for CharacterInfo_218.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_218')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_218', '', 'clothing_M_upper_inside_08', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_07', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_08', '', '')");
                    }
                    else
                    {
                        // Overwrites 218 and clears hat, clothes_out, pants_in, beard, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_218', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_07', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_08', item='', prop='' WHERE ID='CharacterInfo_218'");
                    }
                    // Probe for CharacterInfo_219; the probe and the write both sit inside the
                    // open transaction.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_219')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_219', '', '', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_05', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_05', '', '')");
                    }
                    else
                    {
                        // Overwrites 219 and clears hat, clothes_in, pants_in, beard, hair, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_219', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_05', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_05', item='', prop='' WHERE ID='CharacterInfo_219'");
                    }
                    // Probe for CharacterInfo_220.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_220')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_220', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', '', '')");
                    }
                    else
                    {
                        // Overwrites 220 and clears hat, clothes_in, pants_in, beard, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_220', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_02', item='', prop='' WHERE ID='CharacterInfo_220'");
                    }
                    // Probe for CharacterInfo_221, the last plain numbered ID before the _R
                    // series.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_221')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_221', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_02', 'clothing_M_item_03', '')");
                    }
                    else
                    {
                        // Overwrites 221 and clears hat, clothes_out, pants_in, beard and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_221', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_02', item='clothing_M_item_03', prop='' WHERE ID='CharacterInfo_221'");
                    }
                    // Probe for CharacterInfo_01_R, the first of 91 _R IDs checked one at a time
                    // in ascending order.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_01_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_01_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 01_R and clears clothes_out, pants_out, beard, hair, item and
                        // prop under hat_07.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_01_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_01_R'");
                    }
                    // Probe for CharacterInfo_02_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_02_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_02_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_01', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 02_R and clears hat, clothes_out, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_02_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_01', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_02_R'");
                    }
                    // Probe for CharacterInfo_03_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_03_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_03_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_02', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 03_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_03_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_02', beard='npc_beard_09', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_03_R'");
                    }
                    // Probe for CharacterInfo_04_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_04_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_04_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_03', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 04_R and clears hat, clothes_out, pants_in, hair, accessory,
                        // item and prop, so an older hair value would be removed.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_04_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_04_R'");
                    }
                    // Probe for CharacterInfo_05_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_05_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_05_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_06', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 05_R and clears the same seven columns as 04_R: hat,
                        // clothes_out, pants_in, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_05_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_06', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_05_R'");
                    }
                    // Probe for CharacterInfo_06_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_06_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_06_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_06', 'clothing_M_shoes_04', 'npc_beard_04', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 06_R and clears hat, clothes_out, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_06_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_06', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_06_R'");
                    }
                    // Probe for CharacterInfo_07_R, the first _R preset with both trouser layers.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_07_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_07_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 07_R and clears hat, clothes_out, beard, item and prop,
                        // setting both pants_in and pants_out.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_07_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_06', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_07_R'");
                    }
                    // Probe for CharacterInfo_08_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_08_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_08_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_07', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 08_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_08_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_07', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_08_R'");
                    }
                    // Probe for CharacterInfo_09_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_09_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_09_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 09_R and clears clothes_out, beard, hair, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_09_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_09_R'");
                    }
                    // Probe for CharacterInfo_10_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_10_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_10_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 10_R and clears hat, pants_out, beard, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_10_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_01', beard='', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_10_R'");
                    }
                    // Probe for CharacterInfo_11_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_11_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_11_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 11_R and clears clothes_out, pants_out, beard, hair,
                        // accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_11_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_11_R'");
                    }
                    // Probe for CharacterInfo_12_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_12_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_12_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_05', 'npc_beard_03', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 12_R and clears hat, pants_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_12_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_05', beard='npc_beard_03', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_12_R'");
                    }
                    // Probe for CharacterInfo_13_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_13_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_13_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 13_R and clears the same seven columns as 11_R.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_13_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_02', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_13_R'");
                    }
                    // Probe for CharacterInfo_14_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_14_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_14_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 14_R and clears only pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_14_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_11', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_14_R'");
                    }
                    // Probe for CharacterInfo_15_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_15_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_15_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_05', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 15_R and clears clothes_out, pants_out, beard, hair,
                        // accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_15_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_05', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_15_R'");
                    }
                    // Probe for CharacterInfo_16_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_16_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_16_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 16_R and clears clothes_out, pants_in, beard, hair, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_16_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_16_R'");
                    }
                    // Probe for CharacterInfo_17_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_17_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_17_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', '', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 17_R and clears hat, pants_in, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_17_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_04', beard='', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_17_R'");
                    }
                    // Probe for CharacterInfo_18_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_18_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_18_R', 'clothing_M_hat_07', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 18_R and clears clothes_in, pants_in, beard, hair, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_18_R', hat='clothing_M_hat_07', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_18_R'");
                    }
                    // Probe for CharacterInfo_19_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_19_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_19_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 19_R and clears hat, clothes_in, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_19_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_06', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_19_R'");
                    }
                    // Probe for CharacterInfo_20_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_20_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_20_R', '', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 20_R and clears hat, clothes_in, pants_out, beard, accessory,
                        // item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_20_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_02', beard='', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_20_R'");
                    }
                    // Probe for CharacterInfo_21_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_21_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_21_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 21_R and clears hat, clothes_out, pants_out, beard, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_21_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_21_R'");
                    }
                    // Probe for CharacterInfo_22_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_22_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_22_R', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', '', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 22_R and clears hat, clothes_out, pants_in, beard, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_22_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_01', beard='', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_22_R'");
                    }
                    // Probe for CharacterInfo_23_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_23_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_23_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 23_R and clears clothes_out, pants_in, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_23_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_05', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_23_R'");
                    }
                    // Probe for CharacterInfo_24_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_24_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_24_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_11', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_08', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 24_R and clears hat, pants_in, hair, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_24_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_11', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_08', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_24_R'");
                    }
                    // Probe for CharacterInfo_25_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_25_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_25_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_01', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 25_R and clears hat, pants_in, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_25_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_01', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_25_R'");
                    }
                    // Probe for CharacterInfo_26_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_26_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_26_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                    }
                    else
                    {
                        // Overwrites 26_R and clears hat, beard, hair, accessory and prop, keeping
                        // clothing_M_item_01.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_26_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_26_R'");
                    }
                    // Probe for CharacterInfo_27_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_27_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_27_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_03', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 27_R and clears only hair, accessory, item and prop, since
                        // all clothing slots are filled.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_27_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_05', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_04', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_27_R'");
                    }
                    // Probe for CharacterInfo_28_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_28_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_28_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 28_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_28_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='npc_beard_09', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_28_R'");
                    }
                    // Probe for CharacterInfo_29_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_29_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_29_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_06', 'npc_beard_09', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 29_R and clears hat, clothes_in, pants_in, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_29_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_06', beard='npc_beard_09', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_29_R'");
                    }
                    // Probe for CharacterInfo_30_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_30_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_30_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_04', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 30_R and clears hat, clothes_out, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_30_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_30_R'");
                    }
                    // Probe for CharacterInfo_31_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_31_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_31_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', 'npc_beard_06', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 31_R and clears pants_in, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_31_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_04', beard='npc_beard_06', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_31_R'");
                    }
                    // Probe for CharacterInfo_32_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_32_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_32_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_03', '', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 32_R and clears hat, pants_in, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_32_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_03', beard='', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_32_R'");
                    }
                    // Probe for CharacterInfo_33_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_33_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_33_R', '', 'clothing_M_upper_inside_10', '', '', 'clothing_M_lower_outside_02', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', 'clothing_M_item_01', '')");
                    }
                    else
                    {
                        // Overwrites 33_R and clears hat, clothes_out, pants_in, accessory and
                        // prop, keeping clothing_M_item_01.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_33_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='clothing_M_item_01', prop='' WHERE ID='CharacterInfo_33_R'");
                    }
                    // Probe for CharacterInfo_34_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_34_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_34_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_02', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_01', 'npc_beard_10', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 34_R and clears clothes_out, pants_out, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_34_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_02', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_01', beard='npc_beard_10', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_34_R'");
                    }
                    // Probe for CharacterInfo_35_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_35_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_35_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_10', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', 'npc_beard_07', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 35_R and clears clothes_in, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_35_R', hat='clothing_M_hat_06', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_08', beard='npc_beard_07', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_35_R'");
                    }
                    // Probe for CharacterInfo_36_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_36_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_36_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_08', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 36_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_36_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_08', beard='npc_beard_07', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_36_R'");
                    }
                    // Probe for CharacterInfo_37_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_37_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_37_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_06', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 37_R and clears hat, clothes_out, pants_out, beard, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_37_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_06', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_37_R'");
                    }
                    // Probe for CharacterInfo_38_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_38_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_38_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_02', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 38_R and clears clothes_out, pants_out, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_38_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_02', beard='npc_beard_05', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_38_R'");
                    }
                    // Probe for CharacterInfo_39_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_39_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_39_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_08', 'npc_beard_06', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 39_R and clears clothes_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_39_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_08', beard='npc_beard_06', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_39_R'");
                    }
                    // Probe for CharacterInfo_40_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_40_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_40_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_06', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 40_R and clears hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_40_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_06', beard='npc_beard_03', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_40_R'");
                    }
                    // Probe for CharacterInfo_41_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_41_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_41_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 41_R and clears the same four columns as 40_R: hair,
                        // accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_41_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_41_R'");
                    }
                    // Probe for CharacterInfo_42_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_42_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_42_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', 'npc_beard_10', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 42_R and clears hat, pants_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_42_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_10', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_42_R'");
                    }
                    // Probe for CharacterInfo_43_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_43_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_43_R', '', '', 'clothing_M_upper_outside_08', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_04', 'npc_beard_03', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 43_R and clears hat, clothes_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_43_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_04', beard='npc_beard_03', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_43_R'");
                    }
                    // Probe for CharacterInfo_44_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_44_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_44_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_08', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 44_R and clears clothes_out, beard, hair, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_44_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_44_R'");
                    }
                    // Probe for CharacterInfo_45_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_45_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_45_R', 'clothing_M_hat_04', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 45_R and clears clothes_in, pants_in, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_45_R', hat='clothing_M_hat_04', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_45_R'");
                    }
                    // Probe for CharacterInfo_46_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_46_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_46_R', '', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 46_R and clears hat, clothes_out, pants_out, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_46_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_06', beard='npc_beard_10', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_46_R'");
                    }
                    // Probe for CharacterInfo_47_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_47_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_47_R', '', 'clothing_M_upper_inside_05', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 47_R and clears hat, clothes_out, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_47_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_07', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_47_R'");
                    }
                    // Probe for CharacterInfo_48_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_48_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_48_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_07', 'npc_beard_06', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 48_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_48_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_07', beard='npc_beard_06', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_48_R'");
                    }
                    // Probe for CharacterInfo_49_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_49_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_49_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_03', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_03', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 49_R and clears pants_out, beard, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_49_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_03', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_03', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_49_R'");
                    }
                    // Probe for CharacterInfo_50_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_50_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_50_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_06', 'npc_beard_10', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 50_R and clears hat, pants_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_50_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_06', beard='npc_beard_10', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_50_R'");
                    }
                    // Probe for CharacterInfo_51_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_51_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_51_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 51_R and clears clothes_out, pants_out, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_51_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_51_R'");
                    }
                    // Probe for CharacterInfo_52_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_52_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_52_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_05', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', 'npc_beard_07', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 52_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_52_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_05', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='npc_beard_07', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_52_R'");
                    }
                    // Probe for CharacterInfo_53_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_53_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_53_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 53_R and clears hat, pants_in, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_53_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_53_R'");
                    }
                    // Probe for CharacterInfo_54_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_54_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_54_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_03', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 54_R and clears only hat, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_54_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_05', beard='npc_beard_11', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_54_R'");
                    }
                    // Probe for CharacterInfo_55_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_55_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_55_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_02', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 55_R and clears hat, pants_out, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_55_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_02', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_55_R'");
                    }
                    // Probe for CharacterInfo_56_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_56_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_56_R', '', 'clothing_M_upper_inside_03', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_04', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 56_R and clears hat, clothes_out, pants_out, beard,
                        // accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_56_R', hat='', clothes_in='clothing_M_upper_inside_03', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_56_R'");
                    }
                    // Probe for CharacterInfo_57_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_57_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_57_R', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_04', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 57_R and clears eight columns (hat, clothes_out, pants_out,
                        // beard, hair, accessory, item and prop), the most of any _R preset before
                        // the _02 run.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_57_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_57_R'");
                    }
                    // Probe for CharacterInfo_58_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_58_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_58_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_03', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 58_R and clears clothes_out, pants_out, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_58_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_03', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_58_R'");
                    }
                    // Probe for CharacterInfo_59_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_59_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_59_R', '', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_05', 'clothing_M_lower_outside_04', 'clothing_M_shoes_04', 'npc_beard_05', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 59_R and clears only hat, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_59_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_05', pants_out='clothing_M_lower_outside_04', shoes='clothing_M_shoes_04', beard='npc_beard_05', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_59_R'");
                    }
                    // Probe for CharacterInfo_60_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_60_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_60_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 60_R and clears hat, pants_out, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_60_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_60_R'");
                    }
                    // Probe for CharacterInfo_61_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_61_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_61_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_09', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_05', 'npc_beard_04', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 61_R and clears clothes_out, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_61_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_05', beard='npc_beard_04', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_61_R'");
                    }
                    // Probe for CharacterInfo_62_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_62_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_62_R', '', 'clothing_M_upper_inside_01', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_02', 'npc_beard_05', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 62_R and clears hat, clothes_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_62_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_02', beard='npc_beard_05', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_62_R'");
                    }
                    // Probe for CharacterInfo_63_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_63_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_63_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', 'npc_beard_04', 'hair_M_02', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 63_R and clears hat, clothes_in, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_63_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_03', beard='npc_beard_04', hair='hair_M_02', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_63_R'");
                    }
                    // Probe for CharacterInfo_64_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_64_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_64_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_01', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 64_R and clears pants_in, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_64_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_01', beard='npc_beard_09', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_64_R'");
                    }
                    // Probe for CharacterInfo_65_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_65_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_65_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_02', '', 'clothing_M_shoes_05', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 65_R and clears hat, pants_out, beard, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_65_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_02', pants_out='', shoes='clothing_M_shoes_05', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_65_R'");
                    }
                    // Probe for CharacterInfo_66_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_66_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_66_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_10', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_07', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 66_R and clears clothes_out, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_66_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_10', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_07', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_66_R'");
                    }
                    // Probe for CharacterInfo_67_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_67_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_67_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', 'npc_beard_03', 'hair_M_01', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 67_R and clears pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_67_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='npc_beard_03', hair='hair_M_01', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_67_R'");
                    }
                    // Probe for CharacterInfo_68_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_68_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_68_R', 'clothing_M_hat_06', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_03', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_06', '', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 68_R and clears pants_out, beard, hair, accessory, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_68_R', hat='clothing_M_hat_06', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_03', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_06', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_68_R'");
                    }
                    // Probe for CharacterInfo_69_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_69_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_69_R', '', 'clothing_M_upper_inside_07', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_04', 'npc_beard_07', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 69_R and clears hat, pants_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_69_R', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_07', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_69_R'");
                    }
                    // Probe for CharacterInfo_70_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_70_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_70_R', '', 'clothing_M_upper_inside_04', '', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_02', 'clothing_M_shoes_07', 'npc_beard_10', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 70_R and clears hat, clothes_out, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_70_R', hat='', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_02', shoes='clothing_M_shoes_07', beard='npc_beard_10', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_70_R'");
                    }
                    // Probe for CharacterInfo_71_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_71_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_71_R', 'clothing_M_hat_05', 'clothing_M_upper_inside_04', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_05', 'npc_beard_08', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 71_R and clears clothes_out, pants_in, hair, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_71_R', hat='clothing_M_hat_05', clothes_in='clothing_M_upper_inside_04', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_05', beard='npc_beard_08', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_71_R'");
                    }
                    // Probe for CharacterInfo_72_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_72_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_72_R', '', 'clothing_M_upper_inside_10', 'clothing_M_upper_outside_02', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_07', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 72_R and clears hat, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_72_R', hat='', clothes_in='clothing_M_upper_inside_10', clothes_out='clothing_M_upper_outside_02', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_07', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_72_R'");
                    }
                    // Probe for CharacterInfo_73_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_73_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_73_R', '', 'clothing_M_upper_inside_09', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_05', 'npc_beard_11', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 73_R and clears the same four columns as 72_R: hat,
                        // accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_73_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_05', beard='npc_beard_11', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_73_R'");
                    }
                    // Probe for CharacterInfo_74_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_74_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_74_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_02', 'npc_beard_09', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 74_R and clears hat, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_74_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_02', beard='npc_beard_09', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_74_R'");
                    }
                    // Probe for CharacterInfo_75_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_75_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_75_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_04', 'clothing_M_upper_outside_05', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_04', 'npc_beard_05', '', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 75_R and clears pants_out, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_75_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_04', clothes_out='clothing_M_upper_outside_05', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_04', beard='npc_beard_05', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_75_R'");
                    }
                    // Probe for CharacterInfo_76_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_76_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_76_R', '', 'clothing_M_upper_inside_09', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_08', 'hair_M_04', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 76_R and clears hat, clothes_out, pants_in, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_76_R', hat='', clothes_in='clothing_M_upper_inside_09', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='npc_beard_08', hair='hair_M_04', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_76_R'");
                    }
                    // Probe for CharacterInfo_77_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_77_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_77_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_11', 'clothing_M_shoes_08', 'npc_beard_05', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 77_R and clears hat, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_77_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_11', shoes='clothing_M_shoes_08', beard='npc_beard_05', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_77_R'");
                    }
                    // Probe for CharacterInfo_78_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_78_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_78_R', 'clothing_M_hat_07', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_03', '', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 78_R and clears clothes_out, pants_in, beard, hair, item and
                        // prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_78_R', hat='clothing_M_hat_07', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_78_R'");
                    }
                    // Probe for CharacterInfo_79_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_79_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_79_R', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_05', '', 'clothing_M_shoes_07', 'npc_beard_09', 'hair_M_07', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 79_R and clears hat, clothes_out, pants_out, accessory, item
                        // and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_79_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_05', pants_out='', shoes='clothing_M_shoes_07', beard='npc_beard_09', hair='hair_M_07', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_79_R'");
                    }
                    // Probe for CharacterInfo_80_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_80_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_80_R', '', 'clothing_M_upper_inside_01', 'clothing_M_upper_outside_09', 'clothing_M_lower_inside_01', 'clothing_M_lower_outside_10', 'clothing_M_shoes_07', 'npc_beard_11', '', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 80_R and clears hat, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_80_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='clothing_M_upper_outside_09', pants_in='clothing_M_lower_inside_01', pants_out='clothing_M_lower_outside_10', shoes='clothing_M_shoes_07', beard='npc_beard_11', hair='', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_80_R'");
                    }
                    // Probe for CharacterInfo_81_R, the last ID in this branch written with the
                    // _01 hand and head before the _02 run.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_81_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_81_R', '', 'clothing_M_upper_inside_08', 'clothing_M_upper_outside_09', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_06', 'npc_beard_02', 'hair_M_05', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 81_R and clears hat, pants_in, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_81_R', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='clothing_M_upper_outside_09', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_06', beard='npc_beard_02', hair='hair_M_05', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_81_R'");
                    }
                    // Probe for CharacterInfo_82_R, the first of ten IDs whose rows get
                    // npc_M_hand_02 and npc_M_head_02.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_82_R')").Rows[0][0] == 0)
                    {
                        // Inserts 82_R when absent. As in the fresh seed, its hand and head are
                        // the _02 pair, unlike every preset before it.
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_82_R', 'clothing_M_hat_04', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_07', '', '')");
                    }
                    else
                    {
                        // Overwrites 82_R and resets hand and head to the _02 pair, so an older
                        // row holding the _01 pair would change here. It also clears pants_in,
                        // beard, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_82_R', hat='clothing_M_hat_04', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_07', item='', prop='' WHERE ID='CharacterInfo_82_R'");
                    }
                    // Probe for CharacterInfo_83_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_83_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_83_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_03', 'clothing_M_shoes_02', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 83_R with the _02 hand and head, and clears hat, pants_in,
                        // beard, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_83_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_03', shoes='clothing_M_shoes_02', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_83_R'");
                    }
                    // Probe for CharacterInfo_84_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_84_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_84_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_07', 'clothing_M_shoes_08', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 84_R with the _02 hand and head, and clears eight columns:
                        // hat, clothes_in, pants_in, beard, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_84_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_07', shoes='clothing_M_shoes_08', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_84_R'");
                    }
                    // Probe for CharacterInfo_85_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_85_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_85_R', '', 'clothing_M_upper_inside_01', '', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 85_R with the _02 hand and head, and clears hat, clothes_out,
                        // pants_in, beard, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_85_R', hat='', clothes_in='clothing_M_upper_inside_01', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_85_R'");
                    }
                    // Probe for CharacterInfo_86_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_86_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_86_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_03', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 86_R with the _02 hand and head, and clears hat, pants_in,
                        // beard, hair, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_86_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_03', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_86_R'");
                    }
                    // Probe for CharacterInfo_87_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_87_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_87_R', '', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', '', 'hair_M_02', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 87_R with the _02 hand and head, and clears hat, pants_in,
                        // beard, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_87_R', hat='', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='', hair='hair_M_02', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_87_R'");
                    }
                    // Probe for CharacterInfo_88_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_88_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_88_R', 'clothing_M_hat_06', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_07', '', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_03', '', '')");
                    }
                    else
                    {
                        // Overwrites 88_R with the _02 hand and head, and clears clothes_in,
                        // pants_in, beard, hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_88_R', hat='clothing_M_hat_06', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_07', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_03', item='', prop='' WHERE ID='CharacterInfo_88_R'");
                    }
                    // Probe for CharacterInfo_89_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_89_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_89_R', '', '', 'clothing_M_upper_outside_10', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_03', '', 'hair_M_07', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 89_R with the _02 hand and head, and clears hat, clothes_in,
                        // pants_in, beard, accessory, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_89_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_10', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_03', beard='', hair='hair_M_07', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_89_R'");
                    }
                    // Probe for CharacterInfo_90_R.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_90_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_90_R', '', '', 'clothing_M_upper_outside_08', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_04', '', '', 'npc_M_hand_02', 'npc_M_head_02', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 90_R with the _02 hand and head, and clears the same eight
                        // columns as 84_R.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_90_R', hat='', clothes_in='', clothes_out='clothing_M_upper_outside_08', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_04', beard='', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='', item='', prop='' WHERE ID='CharacterInfo_90_R'");
                    }
                    // Probe for CharacterInfo_91_R, the last _R ID and the end of the _02
                    // hand/head run.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_91_R')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_91_R', '', 'clothing_M_upper_inside_05', 'clothing_M_upper_outside_06', '', 'clothing_M_lower_outside_08', 'clothing_M_shoes_06', 'npc_beard_11', '', 'npc_M_hand_02', 'npc_M_head_02', 'clothing_M_accessory_04', '', '')");
                    }
                    else
                    {
                        // Overwrites 91_R with the _02 hand and head, and clears hat, pants_in,
                        // hair, item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_91_R', hat='', clothes_in='clothing_M_upper_inside_05', clothes_out='clothing_M_upper_outside_06', pants_in='', pants_out='clothing_M_lower_outside_08', shoes='clothing_M_shoes_06', beard='npc_beard_11', hair='', hand='npc_M_hand_02', head='npc_M_head_02', accessory='clothing_M_accessory_04', item='', prop='' WHERE ID='CharacterInfo_91_R'");
                    }
                    // Probe for CharacterInfo_211_1. Because the test compares whole ID text, an
                    // existing CharacterInfo_211 row does not make this return 1.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_211_1')").Rows[0][0] == 0)
                    {
                        // Inserts 211_1 when absent, with 211's values plus clothing_M_hat_09.
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_211_1', 'clothing_M_hat_09', 'clothing_M_upper_inside_02', 'clothing_M_upper_outside_01', '', 'clothing_M_lower_outside_01', 'clothing_M_shoes_01', 'npc_beard_04', 'hair_M_08', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 211_1 and clears pants_in, accessory, item and prop, keeping
                        // hat_09, which 211 itself leaves empty.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_211_1', hat='clothing_M_hat_09', clothes_in='clothing_M_upper_inside_02', clothes_out='clothing_M_upper_outside_01', pants_in='', pants_out='clothing_M_lower_outside_01', shoes='clothing_M_shoes_01', beard='npc_beard_04', hair='hair_M_08', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_211_1'");
                    }
                    // Probe for CharacterInfo_222.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_222')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_222', '', 'clothing_M_upper_inside_07', '', 'clothing_M_lower_inside_03', '', 'clothing_M_shoes_07', '', 'hair_M_03', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 222 and clears hat, clothes_out, pants_out, beard, accessory,
                        // item and prop.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_222', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='clothing_M_lower_inside_03', pants_out='', shoes='clothing_M_shoes_07', beard='', hair='hair_M_03', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_222'");
                    }
                    // Probe for CharacterInfo_223.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_223')").Rows[0][0] == 0)
                    {
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_223', '', 'clothing_M_upper_inside_08', '', 'clothing_M_lower_inside_04', '', 'clothing_M_shoes_08', '', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', '', '', '')");
                    }
                    else
                    {
                        // Overwrites 223 and clears the same seven columns as 222.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_223', hat='', clothes_in='clothing_M_upper_inside_08', clothes_out='', pants_in='clothing_M_lower_inside_04', pants_out='', shoes='clothing_M_shoes_08', beard='', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='', item='', prop='' WHERE ID='CharacterInfo_223'");
                    }
                    // Probe for CharacterInfo_224, the final ID handled in this branch.
                    if ((long)helperInstance.ExecuteQuery($"SELECT EXISTS(SELECT * FROM CharacterInfo WHERE ID='CharacterInfo_224')").Rows[0][0] == 0)
                    {
                        // Inserts 224 when absent, with clothing_M_item_03_1 as its item, matching
                        // the fresh seed.
                        helperInstance.ExecuteQuery($"REPLACE INTO {nameof(CharacterInfo)}(ID, hat, clothes_in, clothes_out, pants_in, pants_out, shoes, beard, hair, hand, head, accessory, item, prop) VALUES ('CharacterInfo_224', '', 'clothing_M_upper_inside_07', '', '', 'clothing_M_lower_outside_09', 'clothing_M_shoes_03', 'npc_beard_09', 'hair_M_06', 'npc_M_hand_01', 'npc_M_head_01', 'clothing_M_accessory_03', 'clothing_M_item_03_1', '')");
                    }
                    else
                    {
                        // Overwrites 224 and clears hat, clothes_out, pants_in and prop, so its
                        // item becomes clothing_M_item_03_1 whatever the older row held.
                        helperInstance.ExecuteQuery($"UPDATE CharacterInfo SET ID='CharacterInfo_224', hat='', clothes_in='clothing_M_upper_inside_07', clothes_out='', pants_in='', pants_out='clothing_M_lower_outside_09', shoes='clothing_M_shoes_03', beard='npc_beard_09', hair='hair_M_06', hand='npc_M_hand_01', head='npc_M_head_01', accessory='clothing_M_accessory_03', item='clothing_M_item_03_1', prop='' WHERE ID='CharacterInfo_224'");
                    }

                    // Commits every probe-driven insert and update together. As in the fresh
                    // branch, nothing here writes DbInfo, so the version comparison that opened
                    // this block reads the same stored value on later calls.
                    helperInstance.ExecuteNonQuery("end");
                }
            }
        }
    }
}
