/*
 * Creates and fills a SQLite table of weapon paints (skins), or brings an existing one up to date,
 * in a single method. That method takes an ORM handle, checks which case applies and then reaches
 * through to the raw SQLite helper underneath, so it can run hand-written SQL strings inside one
 * BEGIN/END transaction. A new table gets 55 rows written in one pass. An existing table whose
 * stored version is older than GetVersion() gets a per-row existence check, then an insert for
 * each missing row or an update of the stat columns for each row already there. The same 55 rows
 * of values appear in both paths, and they must be kept in step by hand.
 */
using UnityEngine;

using jalriNor.Excel;
using jalriNor.Datas;
using jalriNor.Datas.Sqlites;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    /// <summary>
    /// Holds only the paint seeding method. GetVersion(), which the upgrade path compares against,
    /// is called unqualified here, so it must come from the Generator base, since this class
    /// declares no such member.
    /// </summary>
    public partial class SniperGenerator : Generator
    {
        /// <summary>
        /// Runs one of three outcomes from a single call. The first is create-and-seed when
        /// PaintInfo is missing. The second is insert-or-update when PaintInfo exists but the
        /// DbInfo table is missing or its stored version is older. The third is to do nothing when
        /// PaintInfo exists and the stored version is current. The method returns nothing and never
        /// writes to DbInfo. The comparison only reads it, so this method alone never changes which
        /// of the three outcomes the next call takes. The handle must be a YxSqliteOrmHelper,
        /// because both write paths cast to that type to reach raw SQL.
        /// </summary>
        public void GeneratePaintInfo(IOrm sqliteHelper)
        {
            // The seed path depends only on the table being absent; DbInfo and the version are not
            // consulted here. A fresh table is therefore always fully seeded, whatever version is
            // stored. A table that exists, even an empty one, never takes this path, so deleting
            // rows by hand does not trigger a reseed.
            if (!sqliteHelper.IsTableExist<PaintInfo>())
            {
                // The table has to exist before the REPLACE statements below, because each one
                // names all fifteen columns. The column set and types therefore come from the
                // PaintInfo mapping used by CreateTable, and that mapping must contain every
                // column listed in the statements that follow.
                sqliteHelper.CreateTable<PaintInfo>();

                // The IOrm interface is left behind here for the raw helper, because the rows are
                // written as literal SQL rather than as mapped objects. If a different IOrm
                // implementation is passed in, this cast throws InvalidCastException, and no
                // statement has run yet at that point.
                var welsarixData = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;

                // SQLite BEGIN opens a transaction so the 55 writes that follow commit together at
                // the closing END, which SQLite treats as COMMIT. Without it, each statement would
                // commit on its own, which is slower. A partial seed would also become possible,
                // and since the table would then exist, the seed path would never run again.
                welsarixData.ExecuteNonQuery(
                    @"begin");
                // Every seed row lists the same fifteen columns in the same order, so the
                // positional VALUES must match that list exactly. The last four values are always
                // -1, 0, 'False' and 'True'. The two flags are stored as text rather than numbers.
                // On this freshly created table REPLACE behaves as a plain insert, because no row
                // with this ID exists yet.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_01', 'WeaponInfo_01', 1, 'decal_01', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                // rating_init is a value of its own, not a sum of the stat columns. Paint_01
                // happens to match (zoom 5 plus cart 3 equals its rating of 8). Paint_02, however,
                // has damage 5 plus stability 10, which is 15, against a rating of 12, so editing
                // a stat does not require changing the rating to match.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_02', 'WeaponInfo_01', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                // Within a weapon's group the fourth column counts 1 to 5, and that count is what
                // tells the paints of one weapon apart. The numeric suffix of ID keeps running
                // across weapons. For example, Paint_03 is the third paint of WeaponInfo_01.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_03', 'WeaponInfo_01', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                // The fourth paint of this profile carries two stats at 10 or above (reload 12,
                // zoom 10) with a rating of 17. The same five-step profile of ratings 8, 12, 14,
                // 17 and 22 recurs for WeaponInfo_02, 03, 04, 17, 20 and 27.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_04', 'WeaponInfo_01', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                // This closes the first weapon's group at the profile's top rating of 22 (damage
                // 15, cart 5). The IDs follow the formula (group position − 1) × 5 + paint_order,
                // so the fifth paint of the first group is (1 − 1) × 5 + 5 = 5.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_05', 'WeaponInfo_01', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The res_id here is decal_02 even though paint_order is 1. This shows that res_id
                // is a free choice per row and is not derived from the order. A maintainer adding
                // rows must write it out explicitly rather than compute it. By the formula, this
                // row is group 2, order 1: (2 − 1) × 5 + 1 = 6.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_06', 'WeaponInfo_02', 1, 'decal_02', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                // Paint_06 and Paint_07 both point at decal_02. Nothing in this code requires
                // res_id to be unique, even within one weapon's group.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_07', 'WeaponInfo_02', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_08', 'WeaponInfo_02', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                // The stats repeat Paint_04 exactly, so in this profile only weapon_id, ID and
                // occasionally res_id change from one weapon's group to the next.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_09', 'WeaponInfo_02', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_10', 'WeaponInfo_02', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The third weapon's first paint uses decal_04. The same weapon's fourth paint
                // also uses decal_04, so again two paints in one group share a decal.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_11', 'WeaponInfo_03', 1, 'decal_04', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_12', 'WeaponInfo_03', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                // Group 3, order 3 gives (3 − 1) × 5 + 3 = 13, matching this ID.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_13', 'WeaponInfo_03', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_14', 'WeaponInfo_03', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_15', 'WeaponInfo_03', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The fourth weapon's first paint takes decal_05, which its fifth paint also uses.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_16', 'WeaponInfo_04', 1, 'decal_05', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_17', 'WeaponInfo_04', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_18', 'WeaponInfo_04', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_19', 'WeaponInfo_04', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                // This closes the fourth group at ID 20 = (4 − 1) × 5 + 5. Every group so far has
                // used an empty accessory string.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_20', 'WeaponInfo_04', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // WeaponInfo_05 switches to a second profile with ratings 13, 10, 16, 16 and 14
                // across orders 1 to 5. These do not rise with paint_order, so sorting by
                // paint_order does not sort by rating. WeaponInfo_13 and WeaponInfo_18 reuse this
                // profile.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_21', 'WeaponInfo_05', 1, 'decal_01', '', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_22', 'WeaponInfo_05', 2, 'decal_02', '', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_23', 'WeaponInfo_05', 3, 'decal_03', '', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')");
                // Two paints of the same weapon (orders 3 and 4) share a rating of 16, so rating
                // alone cannot tell them apart.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_24', 'WeaponInfo_05', 4, 'decal_04', '', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')");
                // The lowest top-order rating so far: 14 at order 5, against 22 in the first
                // profile.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_25', 'WeaponInfo_05', 5, 'decal_05', '', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The accessory field holds a comma-separated list with no spaces. For
                // WeaponInfo_06 all five paints carry the same three entries. This weapon also has
                // a profile of its own: ratings 8, 9, 10, 10 and 16.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_26', 'WeaponInfo_06', 1, 'decal_01', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 8, 0, 4, 6, 0, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_27', 'WeaponInfo_06', 2, 'decal_02', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 9, 2, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // This row's stability is 8, which also appears in Paint_08 and the other groups,
                // but here it is paired with reload 5 instead of 8.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_28', 'WeaponInfo_06', 3, 'decal_03', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 10, 0, 5, 0, 8, 0, -1, 0, 'False', 'True')");
                // The cart value of 6 occurs only in this row; every other row uses 0, 3 or 5.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_29', 'WeaponInfo_06', 4, 'decal_04', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 10, 2, 0, 0, 0, 6, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_30', 'WeaponInfo_06', 5, 'decal_05', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')");
                // weapon_id jumps from 06 to 13, while the ID keeps its running count: 31 = (7 −
                // 1) × 5 + 1. ID numbering is therefore tied to a group's position in this list,
                // not to the weapon's number.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_31', 'WeaponInfo_13', 1, 'decal_01', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_32', 'WeaponInfo_13', 2, 'decal_02', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                // The stats are identical to Paint_23 of WeaponInfo_05. Only weapon_id and the
                // accessory list set the two apart.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_33', 'WeaponInfo_13', 3, 'decal_03', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_34', 'WeaponInfo_13', 4, 'decal_04', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_35', 'WeaponInfo_13', 5, 'decal_05', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // This accessory list has two entries and no clip, so the list length varies
                // between weapons and no code here expects a fixed count. res_id is decal_03 at
                // order 1.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_36', 'WeaponInfo_17', 1, 'decal_03', 'sniper_scope_01B,sniper_muzzle_01B', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_37', 'WeaponInfo_17', 2, 'decal_02', 'sniper_scope_01B,sniper_muzzle_01B', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_38', 'WeaponInfo_17', 3, 'decal_03', 'sniper_scope_01B,sniper_muzzle_01B', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_39', 'WeaponInfo_17', 4, 'decal_04', 'sniper_scope_01B,sniper_muzzle_01B', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                // This closes the WeaponInfo_17 group: 40 = (8 − 1) × 5 + 5.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_40', 'WeaponInfo_17', 5, 'decal_05', 'sniper_scope_01B,sniper_muzzle_01B', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The three accessory entries for WeaponInfo_18 carry different numeric suffixes,
                // so the entries within one list are chosen one by one, not derived from a shared
                // suffix.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_41', 'WeaponInfo_18', 1, 'decal_01', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_42', 'WeaponInfo_18', 2, 'decal_02', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_43', 'WeaponInfo_18', 3, 'decal_03', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_44', 'WeaponInfo_18', 4, 'decal_04', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_45', 'WeaponInfo_18', 5, 'decal_05', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // WeaponInfo_20 has two accessories, a scope and a clip, and the first profile's
                // stats.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_46', 'WeaponInfo_20', 1, 'decal_01', 'sniper_scope_03B,sniper_clip_01C', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_47', 'WeaponInfo_20', 2, 'decal_02', 'sniper_scope_03B,sniper_clip_01C', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_48', 'WeaponInfo_20', 3, 'decal_03', 'sniper_scope_03B,sniper_clip_01C', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_49', 'WeaponInfo_20', 4, 'decal_04', 'sniper_scope_03B,sniper_clip_01C', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_50', 'WeaponInfo_20', 5, 'decal_05', 'sniper_scope_03B,sniper_clip_01C', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // The last weapon, WeaponInfo_27, is back to an empty accessory string. It is the
                // eleventh group, so its first ID is (11 − 1) × 5 + 1 = 51.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_51', 'WeaponInfo_27', 1, 'decal_01', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_52', 'WeaponInfo_27', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_53', 'WeaponInfo_27', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')");
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_54', 'WeaponInfo_27', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')");
                // The final row makes 55 = 11 weapons × 5 paints. Adding a paint means adding it
                // here and also as an EXISTS/REPLACE/UPDATE triple in the upgrade path below.
                welsarixData.ExecuteQuery(
                    @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_55', 'WeaponInfo_27', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')");
                // END commits every row written since BEGIN in one step. Only after this do other
                // readers of the database see the seeded table populated.
                welsarixData.ExecuteNonQuery(
                    @"end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // This path runs when PaintInfo exists and either the DbInfo table is missing or
                // the integer in its first row's value is below GetVersion(). Because ||
                // short-circuits, DbInfo is only read when the table exists. Reading it needs at
                // least one row, and that row's value must parse as an int. With no DbInfo table,
                // this path runs on every call.
                var welsarixData = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;

        		// As in the seed path, one transaction wraps all 55 checks and writes. They commit
        		// together at END, and each EXISTS check sees the writes made before it.
        		welsarixData.ExecuteNonQuery(
        			@"begin");
                // SELECT EXISTS returns a single row whose one cell is 0 or 1. The cast to long
                // unboxes that cell, so it must arrive as a 64-bit integer. A result of 0 chooses
                // the full-row insert, and 1 chooses the update that leaves three columns alone.
                // The ID must be spelled identically in the check, the insert and the WHERE
                // clause. Otherwise the row is inserted on every upgrade or never updated.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_01')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_01', 'WeaponInfo_01', 1, 'decal_01', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_01', weapon_id='WeaponInfo_01', paint_order=1, res_id='decal_01', accessory='', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_01'"); }

                // The UPDATE sets twelve columns and leaves out time_left, install and recharge.
                // Rows already present keep whatever those three held, while time is reset to -1.
                // Setting ID to the value already matched by WHERE leaves it unchanged.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_02')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_02', 'WeaponInfo_01', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_02', weapon_id='WeaponInfo_01', paint_order=2, res_id='decal_02', accessory='', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_02'"); }

                // Each row costs one query for the check and one for the write, so a full upgrade
                // issues 110 statements plus BEGIN and END.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_03')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_03', 'WeaponInfo_01', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_03', weapon_id='WeaponInfo_01', paint_order=3, res_id='decal_03', accessory='', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_03'"); }

                // Rows already in PaintInfo whose IDs are not among these 55 are neither updated
                // nor deleted, so the upgrade only ever adds or overwrites.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_04')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_04', 'WeaponInfo_01', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_04', weapon_id='WeaponInfo_01', paint_order=4, res_id='decal_04', accessory='', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_04'"); }

                // When the check finds no row, the REPLACE carries all fifteen values, including
                // time_left 0, install 'False' and recharge 'True'. A paint added by an upgrade
                // therefore starts out the same as one written by the seed path.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_05')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_05', 'WeaponInfo_01', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_05', weapon_id='WeaponInfo_01', paint_order=5, res_id='decal_05', accessory='', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_05'"); }

                // The UPDATE here must repeat decal_02 for order 1, just as the seed row does. If
                // the two copies disagree, fresh installs and upgraded ones end up with different
                // res_id values.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_06')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_06', 'WeaponInfo_02', 1, 'decal_02', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_06', weapon_id='WeaponInfo_02', paint_order=1, res_id='decal_02', accessory='', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_06'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_07')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_07', 'WeaponInfo_02', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_07', weapon_id='WeaponInfo_02', paint_order=2, res_id='decal_02', accessory='', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_07'"); }

                // Paint_08's stats are reload 8 and stability 10 with a rating of 14, matching the
                // third paint of every first-profile weapon.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_08')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_08', 'WeaponInfo_02', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_08', weapon_id='WeaponInfo_02', paint_order=3, res_id='decal_03', accessory='', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_08'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_09')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_09', 'WeaponInfo_02', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_09', weapon_id='WeaponInfo_02', paint_order=4, res_id='decal_04', accessory='', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_09'"); }

                // If rating_init changes in a row like this one, the UPDATE applies the new value
                // to existing installs on their next upgrade, because rating_init is one of the
                // twelve columns it sets.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_10')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_10', 'WeaponInfo_02', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_10', weapon_id='WeaponInfo_02', paint_order=5, res_id='decal_05', accessory='', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_10'"); }

                // The decal_04 at order 1 must be kept the same in the seed row, the REPLACE and
                // the UPDATE.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_11')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_11', 'WeaponInfo_03', 1, 'decal_04', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_11', weapon_id='WeaponInfo_03', paint_order=1, res_id='decal_04', accessory='', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_11'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_12')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_12', 'WeaponInfo_03', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_12', weapon_id='WeaponInfo_03', paint_order=2, res_id='decal_02', accessory='', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_12'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_13')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_13', 'WeaponInfo_03', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_13', weapon_id='WeaponInfo_03', paint_order=3, res_id='decal_03', accessory='', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_13'"); }

                // Because the UPDATE also rewrites weapon_id and paint_order, moving a paint to
                // another weapon or slot takes effect in place on upgrade, with no delete needed.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_14')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_14', 'WeaponInfo_03', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_14', weapon_id='WeaponInfo_03', paint_order=4, res_id='decal_04', accessory='', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_14'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_15')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_15', 'WeaponInfo_03', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_15', weapon_id='WeaponInfo_03', paint_order=5, res_id='decal_05', accessory='', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_15'"); }

                // decal_05 at order 1 is the one exception in this group, and it has to appear in
                // all three copies of the row.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_16')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_16', 'WeaponInfo_04', 1, 'decal_05', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_16', weapon_id='WeaponInfo_04', paint_order=1, res_id='decal_05', accessory='', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_16'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_17')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_17', 'WeaponInfo_04', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_17', weapon_id='WeaponInfo_04', paint_order=2, res_id='decal_02', accessory='', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_17'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_18')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_18', 'WeaponInfo_04', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_18', weapon_id='WeaponInfo_04', paint_order=3, res_id='decal_03', accessory='', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_18'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_19')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_19', 'WeaponInfo_04', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_19', weapon_id='WeaponInfo_04', paint_order=4, res_id='decal_04', accessory='', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_19'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_20')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_20', 'WeaponInfo_04', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_20', weapon_id='WeaponInfo_04', paint_order=5, res_id='decal_05', accessory='', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_20'"); }

                // The second profile starts here, with rating 13 from reload 10 and cart 3.
                // Upgraded rows take these values in place of whatever they held before.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_21')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_21', 'WeaponInfo_05', 1, 'decal_01', '', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_21', weapon_id='WeaponInfo_05', paint_order=1, res_id='decal_01', accessory='', rating_init=13, damage=0, reload=10, zoom=0, stability=0, cart=3, time=-1 WHERE ID='Paint_21'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_22')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_22', 'WeaponInfo_05', 2, 'decal_02', '', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_22', weapon_id='WeaponInfo_05', paint_order=2, res_id='decal_02', accessory='', rating_init=10, damage=3, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_22'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_23')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_23', 'WeaponInfo_05', 3, 'decal_03', '', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_23', weapon_id='WeaponInfo_05', paint_order=3, res_id='decal_03', accessory='', rating_init=16, damage=0, reload=10, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_23'"); }

                // Paint_23 and Paint_24 both have rating_init 16. The UPDATE leaves them tied, so
                // code that orders by rating needs another tiebreak.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_24')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_24', 'WeaponInfo_05', 4, 'decal_04', '', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_24', weapon_id='WeaponInfo_05', paint_order=4, res_id='decal_04', accessory='', rating_init=16, damage=0, reload=10, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_24'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_25')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_25', 'WeaponInfo_05', 5, 'decal_05', '', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_25', weapon_id='WeaponInfo_05', paint_order=5, res_id='decal_05', accessory='', rating_init=14, damage=7, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_25'"); }

                // The accessory string is copied unchanged into both the REPLACE and the UPDATE.
                // An existing row's list is replaced whole, not merged, so removing an entry here
                // removes it from upgraded rows too.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_26')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_26', 'WeaponInfo_06', 1, 'decal_01', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 8, 0, 4, 6, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_26', weapon_id='WeaponInfo_06', paint_order=1, res_id='decal_01', accessory='sniper_scope_06,sniper_clip_06,sniper_muzzle_06', rating_init=8, damage=0, reload=4, zoom=6, stability=0, cart=0, time=-1 WHERE ID='Paint_26'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_27')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_27', 'WeaponInfo_06', 2, 'decal_02', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 9, 2, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_27', weapon_id='WeaponInfo_06', paint_order=2, res_id='decal_02', accessory='sniper_scope_06,sniper_clip_06,sniper_muzzle_06', rating_init=9, damage=2, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_27'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_28')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_28', 'WeaponInfo_06', 3, 'decal_03', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 10, 0, 5, 0, 8, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_28', weapon_id='WeaponInfo_06', paint_order=3, res_id='decal_03', accessory='sniper_scope_06,sniper_clip_06,sniper_muzzle_06', rating_init=10, damage=0, reload=5, zoom=0, stability=8, cart=0, time=-1 WHERE ID='Paint_28'"); }

                // cart=6 must match the seed row's value of 6.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_29')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_29', 'WeaponInfo_06', 4, 'decal_04', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 10, 2, 0, 0, 0, 6, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_29', weapon_id='WeaponInfo_06', paint_order=4, res_id='decal_04', accessory='sniper_scope_06,sniper_clip_06,sniper_muzzle_06', rating_init=10, damage=2, reload=0, zoom=0, stability=0, cart=6, time=-1 WHERE ID='Paint_29'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_30')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_30', 'WeaponInfo_06', 5, 'decal_05', 'sniper_scope_06,sniper_clip_06,sniper_muzzle_06', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_30', weapon_id='WeaponInfo_06', paint_order=5, res_id='decal_05', accessory='sniper_scope_06,sniper_clip_06,sniper_muzzle_06', rating_init=16, damage=0, reload=10, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_30'"); }

                // The weapon number jumps to 13, but the check, insert and update still use the
                // positional ID 31, so the three statements stay consistent only if the ID is not
                // renumbered by weapon.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_31')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_31', 'WeaponInfo_13', 1, 'decal_01', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_31', weapon_id='WeaponInfo_13', paint_order=1, res_id='decal_01', accessory='sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', rating_init=13, damage=0, reload=10, zoom=0, stability=0, cart=3, time=-1 WHERE ID='Paint_31'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_32')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_32', 'WeaponInfo_13', 2, 'decal_02', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_32', weapon_id='WeaponInfo_13', paint_order=2, res_id='decal_02', accessory='sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', rating_init=10, damage=3, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_32'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_33')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_33', 'WeaponInfo_13', 3, 'decal_03', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_33', weapon_id='WeaponInfo_13', paint_order=3, res_id='decal_03', accessory='sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', rating_init=16, damage=0, reload=10, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_33'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_34')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_34', 'WeaponInfo_13', 4, 'decal_04', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_34', weapon_id='WeaponInfo_13', paint_order=4, res_id='decal_04', accessory='sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', rating_init=16, damage=0, reload=10, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_34'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_35')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_35', 'WeaponInfo_13', 5, 'decal_05', 'sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_35', weapon_id='WeaponInfo_13', paint_order=5, res_id='decal_05', accessory='sniper_scope_03A,sniper_clip_03A,sniper_muzzle_03A', rating_init=14, damage=7, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_35'"); }

                // Two-entry accessory lists pass through the same way. An update can shorten or
                // lengthen the list because it overwrites the whole string.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_36')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_36', 'WeaponInfo_17', 1, 'decal_03', 'sniper_scope_01B,sniper_muzzle_01B', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_36', weapon_id='WeaponInfo_17', paint_order=1, res_id='decal_03', accessory='sniper_scope_01B,sniper_muzzle_01B', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_36'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_37')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_37', 'WeaponInfo_17', 2, 'decal_02', 'sniper_scope_01B,sniper_muzzle_01B', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_37', weapon_id='WeaponInfo_17', paint_order=2, res_id='decal_02', accessory='sniper_scope_01B,sniper_muzzle_01B', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_37'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_38')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_38', 'WeaponInfo_17', 3, 'decal_03', 'sniper_scope_01B,sniper_muzzle_01B', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_38', weapon_id='WeaponInfo_17', paint_order=3, res_id='decal_03', accessory='sniper_scope_01B,sniper_muzzle_01B', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_38'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_39')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_39', 'WeaponInfo_17', 4, 'decal_04', 'sniper_scope_01B,sniper_muzzle_01B', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_39', weapon_id='WeaponInfo_17', paint_order=4, res_id='decal_04', accessory='sniper_scope_01B,sniper_muzzle_01B', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_39'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_40')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_40', 'WeaponInfo_17', 5, 'decal_05', 'sniper_scope_01B,sniper_muzzle_01B', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_40', weapon_id='WeaponInfo_17', paint_order=5, res_id='decal_05', accessory='sniper_scope_01B,sniper_muzzle_01B', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_40'"); }

                // The three accessory entries with mixed suffixes must match the seed row
                // character for character, since the string is compared and stored as written.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_41')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_41', 'WeaponInfo_18', 1, 'decal_01', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 13, 0, 10, 0, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_41', weapon_id='WeaponInfo_18', paint_order=1, res_id='decal_01', accessory='sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', rating_init=13, damage=0, reload=10, zoom=0, stability=0, cart=3, time=-1 WHERE ID='Paint_41'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_42')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_42', 'WeaponInfo_18', 2, 'decal_02', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 10, 3, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_42', weapon_id='WeaponInfo_18', paint_order=2, res_id='decal_02', accessory='sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', rating_init=10, damage=3, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_42'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_43')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_43', 'WeaponInfo_18', 3, 'decal_03', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 16, 0, 10, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_43', weapon_id='WeaponInfo_18', paint_order=3, res_id='decal_03', accessory='sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', rating_init=16, damage=0, reload=10, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_43'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_44')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_44', 'WeaponInfo_18', 4, 'decal_04', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 16, 0, 10, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_44', weapon_id='WeaponInfo_18', paint_order=4, res_id='decal_04', accessory='sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', rating_init=16, damage=0, reload=10, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_44'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_45')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_45', 'WeaponInfo_18', 5, 'decal_05', 'sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', 14, 7, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_45', weapon_id='WeaponInfo_18', paint_order=5, res_id='decal_05', accessory='sniper_scope_04B,sniper_clip_01B,sniper_muzzle_02B', rating_init=14, damage=7, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_45'"); }

                // The two-accessory list for WeaponInfo_20 is written in full by both the REPLACE
                // and the UPDATE.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_46')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_46', 'WeaponInfo_20', 1, 'decal_01', 'sniper_scope_03B,sniper_clip_01C', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_46', weapon_id='WeaponInfo_20', paint_order=1, res_id='decal_01', accessory='sniper_scope_03B,sniper_clip_01C', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_46'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_47')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_47', 'WeaponInfo_20', 2, 'decal_02', 'sniper_scope_03B,sniper_clip_01C', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_47', weapon_id='WeaponInfo_20', paint_order=2, res_id='decal_02', accessory='sniper_scope_03B,sniper_clip_01C', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_47'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_48')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_48', 'WeaponInfo_20', 3, 'decal_03', 'sniper_scope_03B,sniper_clip_01C', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_48', weapon_id='WeaponInfo_20', paint_order=3, res_id='decal_03', accessory='sniper_scope_03B,sniper_clip_01C', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_48'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_49')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_49', 'WeaponInfo_20', 4, 'decal_04', 'sniper_scope_03B,sniper_clip_01C', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_49', weapon_id='WeaponInfo_20', paint_order=4, res_id='decal_04', accessory='sniper_scope_03B,sniper_clip_01C', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_49'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_50')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_50', 'WeaponInfo_20', 5, 'decal_05', 'sniper_scope_03B,sniper_clip_01C', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_50', weapon_id='WeaponInfo_20', paint_order=5, res_id='decal_05', accessory='sniper_scope_03B,sniper_clip_01C', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_50'"); }

                // An empty accessory string is also written by the UPDATE, so a row that had
                // accessories before an upgrade ends up with an empty list after it.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_51')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_51', 'WeaponInfo_27', 1, 'decal_01', '', 8, 0, 0, 5, 0, 3, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_51', weapon_id='WeaponInfo_27', paint_order=1, res_id='decal_01', accessory='', rating_init=8, damage=0, reload=0, zoom=5, stability=0, cart=3, time=-1 WHERE ID='Paint_51'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_52')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_52', 'WeaponInfo_27', 2, 'decal_02', '', 12, 5, 0, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_52', weapon_id='WeaponInfo_27', paint_order=2, res_id='decal_02', accessory='', rating_init=12, damage=5, reload=0, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_52'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_53')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_53', 'WeaponInfo_27', 3, 'decal_03', '', 14, 0, 8, 0, 10, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_53', weapon_id='WeaponInfo_27', paint_order=3, res_id='decal_03', accessory='', rating_init=14, damage=0, reload=8, zoom=0, stability=10, cart=0, time=-1 WHERE ID='Paint_53'"); }

                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_54')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_54', 'WeaponInfo_27', 4, 'decal_04', '', 17, 0, 12, 10, 0, 0, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_54', weapon_id='WeaponInfo_27', paint_order=4, res_id='decal_04', accessory='', rating_init=17, damage=0, reload=12, zoom=10, stability=0, cart=0, time=-1 WHERE ID='Paint_54'"); }

                // This is the last of the 55 triples. The upgrade list has to cover exactly the
                // same IDs as the seed list. Otherwise an install created fresh and one that was
                // upgraded hold different sets of paints.
                if ((long)welsarixData.ExecuteQuery(
                    @"SELECT EXISTS(SELECT * FROM PaintInfo WHERE ID='Paint_55')").Rows[0][0] == 0L)
                { welsarixData.ExecuteQuery(
                        @"REPLACE INTO PaintInfo(ID, weapon_id, paint_order, res_id, accessory, rating_init, damage, reload, zoom, stability, cart, time, time_left, install, recharge) VALUES ('Paint_55', 'WeaponInfo_27', 5, 'decal_05', '', 22, 15, 0, 0, 0, 5, -1, 0, 'False', 'True')"); }
                else
                { welsarixData.ExecuteQuery(
                        @"UPDATE PaintInfo SET ID='Paint_55', weapon_id='WeaponInfo_27', paint_order=5, res_id='decal_05', accessory='', rating_init=22, damage=15, reload=0, zoom=0, stability=0, cart=5, time=-1 WHERE ID='Paint_55'"); }

        		// The commit makes all inserts and updates visible at once. DbInfo is not written
        		// here, so when the next call has the stored version compared it has not been
        		// changed by this method.
        		welsarixData.ExecuteNonQuery(
        			@"end");
            }
        }
    }
}
