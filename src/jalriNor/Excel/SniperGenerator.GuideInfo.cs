/*
 * Seeds and refreshes the GuideInfo table of a SQLite database with a fixed set of 46 rows, ids
 * '1.0' through '46.0', holding offer text, trigger conditions, button actions and UI-step data.
 * GenerateGuideInfo takes at most one of two paths per call. When the table is absent, it creates
 * the table and inserts every row. When the table exists but the DbInfo version test finds the
 * data older than GetVersion(), it visits the same ids and either inserts or overwrites each one.
 * Both paths go past the IOrm interface to the raw YxSqliteHelper to run literal SQL, and wrap
 * their writes between "begin" and "end"; this method never writes the DbInfo version itself.
 */
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.YxSqlite;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {

        /// <summary>
        /// At runtime sqliteHelper must be a YxSqliteOrmHelper, because both branches cast it to
        /// reach the raw helper. Any other IOrm implementation throws InvalidCastException at that
        /// cast, and in the first branch the throw comes after CreateTable has already made an
        /// empty GuideInfo table. On a later call that empty table counts as existing, so such a
        /// call goes to the version test rather than the seed.
        /// </summary>
        public void GenerateGuideInfo(IOrm sqliteHelper)
        {
            // The table test chooses between a full seed and an upgrade. The upgrade sits in an
            // else-if, so a call that creates the table never runs the version test in the same
            // call. A call that finds the table present and the version current writes nothing at
            // all.
            if (!sqliteHelper.IsTableExist<GuideInfo>())
            {
                // The schema comes from the GuideInfo type through the ORM, while the statements
                // below name the columns by hand: id, title, pack_type, reuse_type, ui_page,
                // describe, btn_action, condition, icon and btn_txt. These names must match the
                // columns the ORM creates, or every statement below fails with an unknown-column
                // error.
                sqliteHelper.CreateTable<GuideInfo>();
                // The cast exposes the wrapper's sqliteHelper field, so rows can be written as
                // literal SQL rather than as GuideInfo objects. The local variable lives only in
                // this branch, and the upgrade branch fetches its own in the same way.
                YxSqliteHelper sql = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // BEGIN opens one SQLite transaction, so the 46 writes below are committed
                // together at END instead of each statement running as its own implicit
                // transaction.
                sql.ExecuteNonQuery("begin");
                // REPLACE INTO is SQLite shorthand for INSERT OR REPLACE: if the new row clashes
                // with a uniqueness constraint, the old row is deleted first; otherwise it is a
                // plain insert. The table was created just above, so here each statement adds one
                // row. For ids 1.0 to 15.0 this branch writes Chinese title, describe and btn_txt
                // text, while the upgrade branch writes English text for the same ids.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('1.0', '新手包', 1, 1, 'MissionState', '好工作。这家商店提供 [F1C55F]新手包[-] 和其他包。 [F1C55F]别忘了[-] 去看看!', 'Newbee_01', 'MissionInfo_itemtutorial_01', 'UI/2_all_02.pack_newbee01', '检查它')");
                // condition can list several ids separated by a comma, as in
                // 'MissionInfo_18,MissionInfo_19'. The whole string is stored as one value, and
                // this method never splits it or checks the ids.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('2.0', '精英群', 1, 1, 'MissionState', '好工作。商店提供[F1C55F]精英包[-]包括一些[F1C55F]强大的武器和宝藏[-]。不要忘记[F1C55F]检查它[-]出来!', 'Elite_01', 'MissionInfo_18,MissionInfo_19', 'UI/2_all_02.pack_elite01', '检查它')");
                // Bracketed tags such as [F1C55F] and the closing [-] are ordinary characters
                // inside the describe literal. SQLite stores them verbatim, and nothing here reads
                // or interprets them.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('3.0', '宝豪华包', 1, 1, 'MissionState', '这是一个独特的机会获得[F1C55F]金[-]在[F1C55F]低价[-]。让它[F1C55F]为你的武器充电[-]。', 'Treasure_Luxury_01', 'MissionInfo_03', 'UI/2_all_02.pack_treasure01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('4.0', '电源包', 1, 1, 'MissionState', '现在你已经学会了如何使用这些[F1C55F]动力齿轮[-]。获取更多帮助您完成任务的信息。', 'PowerUPs_Basic_01', 'MissionInfo_13', 'UI/2_all_02.pack_powerup01', '检查它')");
                // Ids 5.0 through 10.0 share pack_type 2, reuse_type 3 and the condition text
                // daily_mission_played==2. That text is stored as a string and is not evaluated
                // here; the numeric codes are written as integers exactly as listed.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('5.0', '宝奢包', 2, 3, 'MissionState', '这是一个独特的机会获得[F1C55F]黄金和现金在[F1C55F]低价格[-]。让它[F1C55F]动力您的齿轮[-]。', 'Treasure_Luxury_02', 'daily_mission_played==2', 'UI/2_all_02.pack_treasure01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('6.0', '豪华套餐', 2, 3, 'MissionState', '启动您的任务与[F1C55F]动力齿轮[-]可以使它更容易。获得更多帮助。', 'PowerUPs_Luxury_02', 'daily_mission_played==2', 'UI/2_all_02.pack_powerup01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('7.0', '快乐奢华套餐', 2, 3, 'MissionState', '这是一个独特的机会获得[F1C55F]黄金和现金在[F1C55F]低价格[-]。让它[F1C55F]动力您的齿轮[-]。', 'Treasure_Luxury_03', 'daily_mission_played==2', 'UI/2_all_02.pack_treasure01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('8.0', 'VIP积分套', 2, 3, 'MissionState', '这是一个特殊的机会赚取[F1C55F]VIP积分[-]。别忘了[F1C55F]看看[-]!', 'VIP_Point_02', 'daily_mission_played==2', 'UI/2_all_02.pack_vip01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('9.0', '豪华套餐', 2, 3, 'MissionState', '启动您的任务与[F1C55F]动力齿轮[-]可以使它更容易。获得更多帮助。', 'PowerUPs_Luxury_01', 'daily_mission_played==2', 'UI/2_all_02.pack_powerup01', '检查它')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('10.0', 'VIP积分套', 2, 3, 'MissionState', '这是一个特殊的机会赚取[F1C55F]VIP积分[-]。不要忘记[F1C55F]检查它[-]出来!', 'VIP_Point_01', 'daily_mission_played==2', 'UI/2_all_02.pack_vip01', '检查它')");
                // Id 11.0 is the only row with pack_type 2 and reuse_type 2, and the only one
                // whose condition names energy_count.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('11.0', '能量包', 2, 2, 'MissionState', '你没有精力了。这是[F1C55F]能量包出售[-]给你。不要忘记[F1C55F]检查它[-]出来!', 'Energy_01', 'energy_count==0', 'UI/2_all_02.pack_energy01', '检查它')");
                // Ids 12.0 through 15.0 store an empty string in btn_action, not NULL, so a reader
                // of that column gets '' for these rows.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('12.0', '黑衣人解锁', 1, 1, 'MissionState', '你可以从中得到更多的回报 [F1C55F]尖叫任务[-]. 你需要 [F1C55F]升级你的武器[-] 做好准备.', '', 'MissionInfo_itemtutorial_02,MissionInfo_add04', 'UI/2_all_02.im_mission_bop', '继续')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('13.0', '突击任务解锁', 1, 1, 'MissionState', '如果您需要[F1C55F]更多的现金[-]，使用[F1C55F]突击步枪[-]追捕恐怖分子将是一个不错的选择。', '', 'MissionInfo_12,MissionInfo_04', 'UI/2_all_02.im_mission_assault', '继续')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('14.0', '手枪任务解锁', 1, 1, 'MissionState', '带上你的[F1C55F]手枪[-]去巡逻。并拿下一些罪犯为[F1C55F]额外的奖励[-]。', '', 'MissionInfo_06,MissionInfo_05', 'UI/2_all_02.im_mission_pistol', '继续')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('15.0', '每日任务解锁', 1, 1, 'MissionState', '返回[F1C55F]每天[-]完成任务。在那里你将尝试一些[F1C55F]强大的武器[-]。而且[F1C55F]的奖励非常好[-]。', '', 'MissionInfo_add03,MissionInfo_add05', 'UI/2_all_02.im_mission_daily', '继续')");
                // The C# escape \" becomes a plain double quote, so the stored condition reads
                // daily_weapon_id=="WeaponInfo_02"&&daily_mission_complete==True. Inside a
                // single-quoted SQL literal those double quotes need no further escaping. On each
                // sale row, the weapon id in btn_action is the same one quoted in condition.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('16.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_02', 'daily_weapon_id==\"WeaponInfo_02\"&&daily_mission_complete==True', '', 'CHECK IT')");
                // Sale rows follow one template: a Sale title, pack_type 3, reuse_type 2, empty
                // describe and icon, btn_txt 'CHECK IT', and one weapon id used twice. Ids 16.0 to
                // 28.0 and 35.0 to 46.0 use this template, 25 rows in all.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('17.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_03', 'daily_weapon_id==\"WeaponInfo_03\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('18.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_04', 'daily_weapon_id==\"WeaponInfo_04\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('19.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_05', 'daily_weapon_id==\"WeaponInfo_05\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('20.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_06', 'daily_weapon_id==\"WeaponInfo_06\"&&daily_mission_complete==True', '', 'CHECK IT')");
                // The weapon numbers are not contiguous: 20.0 uses WeaponInfo_06 and 21.0 jumps to
                // WeaponInfo_08. A row id therefore cannot be computed from a weapon number, or
                // the other way round.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('21.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_08', 'daily_weapon_id==\"WeaponInfo_08\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('22.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_09', 'daily_weapon_id==\"WeaponInfo_09\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('23.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_11', 'daily_weapon_id==\"WeaponInfo_11\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('24.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_12', 'daily_weapon_id==\"WeaponInfo_12\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('25.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_13', 'daily_weapon_id==\"WeaponInfo_13\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('26.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_14', 'daily_weapon_id==\"WeaponInfo_14\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('27.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_15', 'daily_weapon_id==\"WeaponInfo_15\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('28.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_16', 'daily_weapon_id==\"WeaponInfo_16\"&&daily_mission_complete==True', '', 'CHECK IT')");
                // Ids 29.0 to 32.0 use pack_type 0 and reuse_type 0. Their btn_txt holds a
                // four-part comma-separated list of names and numbers rather than a button label,
                // stored whole as one string.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('29.0', 'MainPageWeapon', 0, 0, 'MainState', '', '', 'MissionInfo_05', '', 'mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8')");
                // Here btn_action is itself a two-part list, 'WeaponSelectState,WeaponInfo_20',
                // pairing a name ending in State with a weapon id. Rows 30.0, 31.0 and 33.0 use
                // this two-part form.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('30.0', 'WeaponSniper', 0, 0, 'WeaponTypeState', '', 'WeaponSelectState,WeaponInfo_20', 'MissionInfo_05', '', 'weapon_01panel,weapon_01_weaponstyle01/weapon_01_btn14,0.9,0.9')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('31.0', 'WeaponPistol', 0, 0, 'WeaponTypeState', '', 'WeaponSelectState,WeaponInfo_21', 'MissionInfo_05', '', 'weapon_01panel,weapon_01_weaponstyle02/weapon_01_btn13,0.9,0.9')");
                // Row 32.0 holds the same values as 29.0 in every column except id, so the table
                // keeps two separate rows with identical content.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('32.0', 'MainPageWeapon', 0, 0, 'MainState', '', '', 'MissionInfo_05', '', 'mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8')");
                // In a SQL literal two single quotes stand for one, so the text you''ve in the
                // statement is stored as you've. A lone quote there would end the literal early
                // and turn the statement into a syntax error.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('33.0', 'TRAINING COMPLETE', 1, 1, 'MainState', 'Congrats! Now you''ve earned enough money to [F1C55F]buy your first sniper rifle[-]. ', 'WeaponSelectState,WeaponInfo_01', 'MissionInfo_add01', 'UI/2_all_02.im_weaponshop', 'Continue')");
                // The C# escape \n puts a real newline into describe, so the stored text spans two
                // lines, and the run of spaces after MAX RATE: is stored as written. pack_type 4
                // appears on this row only.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('34.0', 'ONE-TIME OFFER', 4, 1, 'MissionState', '[c7c7c7]MAX RATE:     [-] 161\n[c7c7c7]Useable until:[-] REGION 2', 'WeaponInfo_27', 'MissionInfo_add05', 'UI/2_all_02.pack_onetimeoffer', 'VIEW DETAIL')");
                // Sale rows resume at 35.0, after the two special rows 33.0 and 34.0. Weapon ids
                // 20, 21 and 27 reappear here in 38.0, 39.0 and 45.0, after already being used in
                // btn_action of 30.0, 31.0 and 34.0.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('35.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_17', 'daily_weapon_id==\"WeaponInfo_17\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('36.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_18', 'daily_weapon_id==\"WeaponInfo_18\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('37.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_19', 'daily_weapon_id==\"WeaponInfo_19\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('38.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_20', 'daily_weapon_id==\"WeaponInfo_20\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('39.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_21', 'daily_weapon_id==\"WeaponInfo_21\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('40.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_22', 'daily_weapon_id==\"WeaponInfo_22\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('41.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_23', 'daily_weapon_id==\"WeaponInfo_23\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('42.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_24', 'daily_weapon_id==\"WeaponInfo_24\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('43.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_25', 'daily_weapon_id==\"WeaponInfo_25\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('44.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_26', 'daily_weapon_id==\"WeaponInfo_26\"&&daily_mission_complete==True', '', 'CHECK IT')");
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('45.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_27', 'daily_weapon_id==\"WeaponInfo_27\"&&daily_mission_complete==True', '', 'CHECK IT')");
                // 46.0 is the last seeded row. A new row added here also needs a matching
                // check-and-write block in the upgrade branch, or freshly seeded and upgraded
                // databases end up holding different sets of ids.
                sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('46.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_28', 'daily_weapon_id==\"WeaponInfo_28\"&&daily_mission_complete==True', '', 'CHECK IT')");
                // END is SQLite's synonym for COMMIT and closes the transaction opened by BEGIN.
                // Because this is the end of the first branch, the version test is not reached on
                // this call.
                sql.ExecuteNonQuery("end");
            }
            else if (!sqliteHelper.IsTableExist<DbInfo>() || int.Parse(sqliteHelper.SelectAll<DbInfo>()[0].value) < GetVersion())
            {
                // The upgrade branch runs when GuideInfo exists and either DbInfo is absent or the
                // integer in its first row's value is below GetVersion(). Because ||
                // short-circuits, SelectAll is called only when DbInfo exists. Example: a stored
                // value "3" against GetVersion() returning 4 gives 3 < 4, so this branch runs; "4"
                // against 4 skips it and nothing is written. When DbInfo exists, it needs at least
                // one row whose value parses as an int, or the index or int.Parse throws before
                // any write.
                YxSqliteHelper sql = ((YxSqliteOrmHelper)sqliteHelper).sqliteHelper;
                // This transaction groups all 46 existence checks and writes; each check sees the
                // writes made earlier in the same transaction.
                sql.ExecuteNonQuery("begin");

                // SELECT EXISTS returns a single cell holding 0 or 1. The code reads Rows[0][0]
                // and unboxes it straight to long, which works only when the provider returns
                // SQLite integers as Int64. A result of 0 means no row has id '1.0', so the insert
                // runs; 1 leads to the UPDATE.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='1.0')").Rows[0][0] == 0)
                {
                    // An absent id gets the full row through REPLACE INTO, the same form the seed
                    // branch uses, so an id added to the seed later also reaches tables created
                    // before it existed.
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('1.0', 'Newbie Pack', 1, 1, 'MissionState', 'Good job. The shop offers a [F1C55F]Newbie Pack[-] and other Packages. Do not forget to [F1C55F]check it[-] out!', 'Newbee_01', 'MissionInfo_itemtutorial_01', 'UI/2_all_02.pack_newbee01', 'CHECK IT')");
                }
                else
                {
                    // The UPDATE rewrites every column, including id set to its own value, so
                    // earlier text or codes stored for this id are replaced by the values here.
                    // Any column left out of SET would keep its old value.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='1.0', title='Newbie Pack', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Good job. The shop offers a [F1C55F]Newbie Pack[-] and other Packages. Do not forget to [F1C55F]check it[-] out!', btn_action='Newbee_01', condition='MissionInfo_itemtutorial_01', icon='UI/2_all_02.pack_newbee01', btn_txt='CHECK IT' WHERE id='1.0'");
                }
                // Each id has its own check-then-write pair. The pairs do not depend on one
                // another, so reordering them would not change the final table.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='2.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('2.0', 'Elite Pack', 1, 1, 'MissionState', 'Good job. The shop offers a [F1C55F]Elite Pack[-] including some [F1C55F]powerful weapons and treasure[-]. Do not forget to [F1C55F]check it[-] out!', 'Elite_01', 'MissionInfo_18,MissionInfo_19', 'UI/2_all_02.pack_elite01', 'CHECK IT')");
                }
                else
                {
                    // Each block holds its values twice, once in the insert and once in the
                    // UPDATE. Editing only the UPDATE leaves newly inserted rows on the old
                    // values; editing only the insert leaves existing rows unchanged.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='2.0', title='Elite Pack', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Good job. The shop offers a [F1C55F]Elite Pack[-] including some [F1C55F]powerful weapons and treasure[-]. Do not forget to [F1C55F]check it[-] out!', btn_action='Elite_01', condition='MissionInfo_18,MissionInfo_19', icon='UI/2_all_02.pack_elite01', btn_txt='CHECK IT' WHERE id='2.0'");
                }
                // Rows 3.0 and 4.0 keep pack_type 1 and reuse_type 1 with a single-id condition,
                // each naming its own icon path and btn_action.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='3.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('3.0', 'TREASURE LUXURY PACK', 1, 1, 'MissionState', 'Here is an unique opportunity to get [F1C55F]Gold[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your weapon[-].', 'Treasure_Luxury_01', 'MissionInfo_03', 'UI/2_all_02.pack_treasure01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='3.0', title='TREASURE LUXURY PACK', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Here is an unique opportunity to get [F1C55F]Gold[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your weapon[-].', btn_action='Treasure_Luxury_01', condition='MissionInfo_03', icon='UI/2_all_02.pack_treasure01', btn_txt='CHECK IT' WHERE id='3.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='4.0')").Rows[0][0] == 0)
                {
                    // The doubled quote in you''ve appears in both the insert and the UPDATE of
                    // this block, and each copy needs it for its statement to parse.
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('4.0', 'PowerUPs Pack', 1, 1, 'MissionState', 'Now you''ve learned how to use these [F1C55F]Power Up gears[-]. Get more to help you with the missions.', 'PowerUPs_Basic_01', 'MissionInfo_13', 'UI/2_all_02.pack_powerup01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='4.0', title='PowerUPs Pack', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Now you''ve learned how to use these [F1C55F]Power Up gears[-]. Get more to help you with the missions.', btn_action='PowerUPs_Basic_01', condition='MissionInfo_13', icon='UI/2_all_02.pack_powerup01', btn_txt='CHECK IT' WHERE id='4.0'");
                }
                // From 5.0 the row kind changes: pack_type 2, reuse_type 3, and a condition
                // written as a comparison, stored as the literal text daily_mission_played==2.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='5.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('5.0', 'Treasure Luxury Pack', 2, 3, 'MissionState', 'Here is an unique opportunity to get [F1C55F]Gold and Cash[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your gear[-].', 'Treasure_Luxury_02', 'daily_mission_played==2', 'UI/2_all_02.pack_treasure01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='5.0', title='Treasure Luxury Pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='Here is an unique opportunity to get [F1C55F]Gold and Cash[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your gear[-].', btn_action='Treasure_Luxury_02', condition='daily_mission_played==2', icon='UI/2_all_02.pack_treasure01', btn_txt='CHECK IT' WHERE id='5.0'");
                }
                // Rows 6.0 and 9.0 share title, describe, icon and condition, and differ only in
                // btn_action: PowerUPs_Luxury_02 here against PowerUPs_Luxury_01 there.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='6.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('6.0', 'PowerUPs Luxury Pack', 2, 3, 'MissionState', 'Start up your mission with [F1C55F]Power Up gears[-] can make it much easier. Get more to help you.', 'PowerUPs_Luxury_02', 'daily_mission_played==2', 'UI/2_all_02.pack_powerup01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='6.0', title='PowerUPs Luxury Pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='Start up your mission with [F1C55F]Power Up gears[-] can make it much easier. Get more to help you.', btn_action='PowerUPs_Luxury_02', condition='daily_mission_played==2', icon='UI/2_all_02.pack_powerup01', btn_txt='CHECK IT' WHERE id='6.0'");
                }
                // Row 7.0 repeats 5.0's title, describe and icon, with btn_action
                // Treasure_Luxury_03 in place of Treasure_Luxury_02.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='7.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('7.0', 'Treasure Luxury Pack', 2, 3, 'MissionState', 'Here is an unique opportunity to get [F1C55F]Gold and Cash[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your gear[-].', 'Treasure_Luxury_03', 'daily_mission_played==2', 'UI/2_all_02.pack_treasure01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='7.0', title='Treasure Luxury Pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='Here is an unique opportunity to get [F1C55F]Gold and Cash[-] in a [F1C55F]low price[-]. Get it to [F1C55F]powerup your gear[-].', btn_action='Treasure_Luxury_03', condition='daily_mission_played==2', icon='UI/2_all_02.pack_treasure01', btn_txt='CHECK IT' WHERE id='7.0'");
                }
                // Rows 8.0 and 10.0 share title, icon and condition, but each carries its own
                // describe string and btn_action, VIP_Point_02 here and VIP_Point_01 at 10.0.
                // Editing one of them does not change the other.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='8.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('8.0', 'VIP Point pack', 2, 3, 'MissionState', 'It is a  special opportunity to earn [F1C55F]VIP points[-]. Don forget to [F1C55F]check it[-] out!', 'VIP_Point_02', 'daily_mission_played==2', 'UI/2_all_02.pack_vip01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='8.0', title='VIP Point pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='It is a  special opportunity to earn [F1C55F]VIP points[-]. Don forget to [F1C55F]check it[-] out!', btn_action='VIP_Point_02', condition='daily_mission_played==2', icon='UI/2_all_02.pack_vip01', btn_txt='CHECK IT' WHERE id='8.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='9.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('9.0', 'PowerUPs Luxury Pack', 2, 3, 'MissionState', 'Start up your mission with [F1C55F]Power Up gears[-] can make it much easier. Get more to help you.', 'PowerUPs_Luxury_01', 'daily_mission_played==2', 'UI/2_all_02.pack_powerup01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='9.0', title='PowerUPs Luxury Pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='Start up your mission with [F1C55F]Power Up gears[-] can make it much easier. Get more to help you.', btn_action='PowerUPs_Luxury_01', condition='daily_mission_played==2', icon='UI/2_all_02.pack_powerup01', btn_txt='CHECK IT' WHERE id='9.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='10.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('10.0', 'VIP Point pack', 2, 3, 'MissionState', 'It is a  special opportunity to earn [F1C55F]VIP points[-]. Do not forget to [F1C55F]check it[-] out!', 'VIP_Point_01', 'daily_mission_played==2', 'UI/2_all_02.pack_vip01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='10.0', title='VIP Point pack', pack_type=2, reuse_type=3, ui_page='MissionState', describe='It is a  special opportunity to earn [F1C55F]VIP points[-]. Do not forget to [F1C55F]check it[-] out!', btn_action='VIP_Point_01', condition='daily_mission_played==2', icon='UI/2_all_02.pack_vip01', btn_txt='CHECK IT' WHERE id='10.0'");
                }
                // The UPDATE for 11.0 sets reuse_type to 2, so a stored 3 or any other earlier
                // value for this id becomes 2 after an upgrade.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='11.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('11.0', 'Energy Pack', 2, 2, 'MissionState', 'You are out of energy. Here is an [F1C55F]Energy Pack on sale[-] for you. Do not forget to [F1C55F]check it[-] out!', 'Energy_01', 'energy_count==0', 'UI/2_all_02.pack_energy01', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='11.0', title='Energy Pack', pack_type=2, reuse_type=2, ui_page='MissionState', describe='You are out of energy. Here is an [F1C55F]Energy Pack on sale[-] for you. Do not forget to [F1C55F]check it[-] out!', btn_action='Energy_01', condition='energy_count==0', icon='UI/2_all_02.pack_energy01', btn_txt='CHECK IT' WHERE id='11.0'");
                }
                // For 12.0 through 15.0, both the insert and the UPDATE write btn_action as '', so
                // an upgrade clears any earlier value in that column to an empty string.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='12.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('12.0', 'Black OPS Unlocked', 1, 1, 'MissionState', 'You can get more rewards in these [F1C55F]TOP SCREAT MISSION[-]. And you need to [F1C55F]upgrade your weapon[-] to get ready.', '', 'MissionInfo_itemtutorial_02,MissionInfo_add04', 'UI/2_all_02.im_mission_bop', 'Continue')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='12.0', title='Black OPS Unlocked', pack_type=1, reuse_type=1, ui_page='MissionState', describe='You can get more rewards in these [F1C55F]TOP SCREAT MISSION[-]. And you need to [F1C55F]upgrade your weapon[-] to get ready.', btn_action='', condition='MissionInfo_itemtutorial_02,MissionInfo_add04', icon='UI/2_all_02.im_mission_bop', btn_txt='Continue' WHERE id='12.0'");
                }
                // condition lists 'MissionInfo_12,MissionInfo_04' in that order, and the string is
                // stored exactly in that order.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='13.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('13.0', 'Assault Mission Unlocked', 1, 1, 'MissionState', 'If you need [F1C55F]more cash[-], hunting the terrorist with your [F1C55F]assault rifle[-] will be a good choice.', '', 'MissionInfo_12,MissionInfo_04', 'UI/2_all_02.im_mission_assault', 'Continue')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='13.0', title='Assault Mission Unlocked', pack_type=1, reuse_type=1, ui_page='MissionState', describe='If you need [F1C55F]more cash[-], hunting the terrorist with your [F1C55F]assault rifle[-] will be a good choice.', btn_action='', condition='MissionInfo_12,MissionInfo_04', icon='UI/2_all_02.im_mission_assault', btn_txt='Continue' WHERE id='13.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='14.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('14.0', 'Pistol Mission Unlocked', 1, 1, 'MissionState', 'Go on patrol with your [F1C55F]pistol[-]. And take down some criminal for [F1C55F]extra rewards[-].', '', 'MissionInfo_06,MissionInfo_05', 'UI/2_all_02.im_mission_pistol', 'Continue')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='14.0', title='Pistol Mission Unlocked', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Go on patrol with your [F1C55F]pistol[-]. And take down some criminal for [F1C55F]extra rewards[-].', btn_action='', condition='MissionInfo_06,MissionInfo_05', icon='UI/2_all_02.im_mission_pistol', btn_txt='Continue' WHERE id='14.0'");
                }
                // Rows 1.0 to 15.0 are where the two branches write different text: the seed
                // writes Chinese, this branch writes English. A freshly seeded table therefore
                // keeps the Chinese text until a later call takes this branch and overwrites it.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='15.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('15.0', 'Daily Mission Unlocked', 1, 1, 'MissionState', 'Comeback [F1C55F]each day[-] to complete the missions. There you will try some [F1C55F]powerful weapons[-]. And the [F1C55F]rewards are very good[-].', '', 'MissionInfo_add03,MissionInfo_add05', 'UI/2_all_02.im_mission_daily', 'Continue')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='15.0', title='Daily Mission Unlocked', pack_type=1, reuse_type=1, ui_page='MissionState', describe='Comeback [F1C55F]each day[-] to complete the missions. There you will try some [F1C55F]powerful weapons[-]. And the [F1C55F]rewards are very good[-].', btn_action='', condition='MissionInfo_add03,MissionInfo_add05', icon='UI/2_all_02.im_mission_daily', btn_txt='Continue' WHERE id='15.0'");
                }
                // From 16.0 on, both branches write the same values. The stored condition joins
                // two tests with && around the quoted weapon id, exactly as the seed branch stores
                // it.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='16.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('16.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_02', 'daily_weapon_id==\"WeaponInfo_02\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    // For sale rows the UPDATE sets describe and icon to '', so any text an
                    // earlier version stored in those columns is cleared.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='16.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_02', condition='daily_weapon_id==\"WeaponInfo_02\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='16.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='17.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('17.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_03', 'daily_weapon_id==\"WeaponInfo_03\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='17.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_03', condition='daily_weapon_id==\"WeaponInfo_03\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='17.0'");
                }
                // Rows 18.0 through 20.0 continue the sniper sales with WeaponInfo_04, _05 and
                // _06, one weapon per row.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='18.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('18.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_04', 'daily_weapon_id==\"WeaponInfo_04\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='18.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_04', condition='daily_weapon_id==\"WeaponInfo_04\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='18.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='19.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('19.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_05', 'daily_weapon_id==\"WeaponInfo_05\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='19.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_05', condition='daily_weapon_id==\"WeaponInfo_05\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='19.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='20.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('20.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_06', 'daily_weapon_id==\"WeaponInfo_06\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='20.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_06', condition='daily_weapon_id==\"WeaponInfo_06\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='20.0'");
                }
                // The assault sales start here at WeaponInfo_08; no row in either branch uses
                // WeaponInfo_07.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='21.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('21.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_08', 'daily_weapon_id==\"WeaponInfo_08\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='21.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_08', condition='daily_weapon_id==\"WeaponInfo_08\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='21.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='22.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('22.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_09', 'daily_weapon_id==\"WeaponInfo_09\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='22.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_09', condition='daily_weapon_id==\"WeaponInfo_09\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='22.0'");
                }
                // The pistol sales start at WeaponInfo_11, and no row uses WeaponInfo_10. Sale
                // rows share pack_type 3 and reuse_type 2, so title is the only column that
                // separates sniper, assault and pistol sales.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='23.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('23.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_11', 'daily_weapon_id==\"WeaponInfo_11\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='23.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_11', condition='daily_weapon_id==\"WeaponInfo_11\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='23.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='24.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('24.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_12', 'daily_weapon_id==\"WeaponInfo_12\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='24.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_12', condition='daily_weapon_id==\"WeaponInfo_12\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='24.0'");
                }
                // Row 25.0 goes back to a sniper title for WeaponInfo_13, so sale titles are not
                // grouped by id range.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='25.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('25.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_13', 'daily_weapon_id==\"WeaponInfo_13\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='25.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_13', condition='daily_weapon_id==\"WeaponInfo_13\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='25.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='26.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('26.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_14', 'daily_weapon_id==\"WeaponInfo_14\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='26.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_14', condition='daily_weapon_id==\"WeaponInfo_14\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='26.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='27.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('27.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_15', 'daily_weapon_id==\"WeaponInfo_15\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='27.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_15', condition='daily_weapon_id==\"WeaponInfo_15\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='27.0'");
                }
                // 28.0 ends the first run of sale rows; the next sale row is 35.0, after the
                // UI-step and special rows.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='28.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('28.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_16', 'daily_weapon_id==\"WeaponInfo_16\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='28.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_16', condition='daily_weapon_id==\"WeaponInfo_16\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='28.0'");
                }
                // Rows 29.0 and 32.0 use ui_page 'MainState', while 30.0 and 31.0 use
                // 'WeaponTypeState'. All four rows share condition MissionInfo_05.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='29.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('29.0', 'MainPageWeapon', 0, 0, 'MainState', '', '', 'MissionInfo_05', '', 'mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8')");
                }
                else
                {
                    // btn_txt here contains commas, a slash and decimal numbers, but inside a
                    // single-quoted literal these are ordinary characters and are stored as one
                    // string.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='29.0', title='MainPageWeapon', pack_type=0, reuse_type=0, ui_page='MainState', describe='', btn_action='', condition='MissionInfo_05', icon='', btn_txt='mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8' WHERE id='29.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='30.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('30.0', 'WeaponSniper', 0, 0, 'WeaponTypeState', '', 'WeaponSelectState,WeaponInfo_20', 'MissionInfo_05', '', 'weapon_01panel,weapon_01_weaponstyle01/weapon_01_btn14,0.9,0.9')");
                }
                else
                {
                    // The UPDATE keeps btn_action as a two-part list and btn_txt as a four-part
                    // list, exactly as in the insert. Changing the number of parts in one
                    // statement without the other would leave inserted and updated rows in
                    // different shapes.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='30.0', title='WeaponSniper', pack_type=0, reuse_type=0, ui_page='WeaponTypeState', describe='', btn_action='WeaponSelectState,WeaponInfo_20', condition='MissionInfo_05', icon='', btn_txt='weapon_01panel,weapon_01_weaponstyle01/weapon_01_btn14,0.9,0.9' WHERE id='30.0'");
                }
                // Row 31.0 mirrors 30.0, with weapon_01_weaponstyle02/weapon_01_btn13 in btn_txt
                // and WeaponInfo_21 in btn_action.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='31.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('31.0', 'WeaponPistol', 0, 0, 'WeaponTypeState', '', 'WeaponSelectState,WeaponInfo_21', 'MissionInfo_05', '', 'weapon_01panel,weapon_01_weaponstyle02/weapon_01_btn13,0.9,0.9')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='31.0', title='WeaponPistol', pack_type=0, reuse_type=0, ui_page='WeaponTypeState', describe='', btn_action='WeaponSelectState,WeaponInfo_21', condition='MissionInfo_05', icon='', btn_txt='weapon_01panel,weapon_01_weaponstyle02/weapon_01_btn13,0.9,0.9' WHERE id='31.0'");
                }
                // For 32.0 both the insert and the UPDATE repeat 29.0's values, so both ids keep
                // identical content after an upgrade.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='32.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('32.0', 'MainPageWeapon', 0, 0, 'MainState', '', '', 'MissionInfo_05', '', 'mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='32.0', title='MainPageWeapon', pack_type=0, reuse_type=0, ui_page='MainState', describe='', btn_action='', condition='MissionInfo_05', icon='', btn_txt='mainpanel,main_weaponpanel/main_weaponbutton,0.9,0.8' WHERE id='32.0'");
                }
                // The describe text ends with a space after the final period, and that space is
                // stored. ui_page is MainState here, while the other pack_type 1 rows use
                // MissionState.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='33.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('33.0', 'TRAINING COMPLETE', 1, 1, 'MainState', 'Congrats! Now you''ve earned enough money to [F1C55F]buy your first sniper rifle[-]. ', 'WeaponSelectState,WeaponInfo_01', 'MissionInfo_add01', 'UI/2_all_02.im_weaponshop', 'Continue')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='33.0', title='TRAINING COMPLETE', pack_type=1, reuse_type=1, ui_page='MainState', describe='Congrats! Now you''ve earned enough money to [F1C55F]buy your first sniper rifle[-]. ', btn_action='WeaponSelectState,WeaponInfo_01', condition='MissionInfo_add01', icon='UI/2_all_02.im_weaponshop', btn_txt='Continue' WHERE id='33.0'");
                }
                // Row 34.0 is the only pack_type 4 row. Its condition MissionInfo_add05 also
                // appears second in 15.0's two-id list.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='34.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('34.0', 'ONE-TIME OFFER', 4, 1, 'MissionState', '[c7c7c7]MAX RATE:     [-] 161\n[c7c7c7]Useable until:[-] REGION 2', 'WeaponInfo_27', 'MissionInfo_add05', 'UI/2_all_02.pack_onetimeoffer', 'VIEW DETAIL')");
                }
                else
                {
                    // The \n escape appears in the UPDATE as well, so the upgrade writes the same
                    // two-line describe as the insert.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='34.0', title='ONE-TIME OFFER', pack_type=4, reuse_type=1, ui_page='MissionState', describe='[c7c7c7]MAX RATE:     [-] 161\n[c7c7c7]Useable until:[-] REGION 2', btn_action='WeaponInfo_27', condition='MissionInfo_add05', icon='UI/2_all_02.pack_onetimeoffer', btn_txt='VIEW DETAIL' WHERE id='34.0'");
                }
                // Rows 35.0 to 37.0 resume the sale template with WeaponInfo_17, _18 and _19.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='35.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('35.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_17', 'daily_weapon_id==\"WeaponInfo_17\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='35.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_17', condition='daily_weapon_id==\"WeaponInfo_17\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='35.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='36.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('36.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_18', 'daily_weapon_id==\"WeaponInfo_18\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='36.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_18', condition='daily_weapon_id==\"WeaponInfo_18\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='36.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='37.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('37.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_19', 'daily_weapon_id==\"WeaponInfo_19\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='37.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_19', condition='daily_weapon_id==\"WeaponInfo_19\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='37.0'");
                }
                // Row 38.0 offers WeaponInfo_20, the same weapon named in 30.0's btn_action. The
                // two rows are stored independently of each other.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='38.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('38.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_20', 'daily_weapon_id==\"WeaponInfo_20\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='38.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_20', condition='daily_weapon_id==\"WeaponInfo_20\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='38.0'");
                }
                // Row 39.0 offers WeaponInfo_21, which 31.0 also names. The assault title here is
                // paired with a weapon that the 31.0 row titled WeaponPistol also uses.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='39.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('39.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_21', 'daily_weapon_id==\"WeaponInfo_21\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='39.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_21', condition='daily_weapon_id==\"WeaponInfo_21\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='39.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='40.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('40.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_22', 'daily_weapon_id==\"WeaponInfo_22\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='40.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_22', condition='daily_weapon_id==\"WeaponInfo_22\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='40.0'");
                }
                // Rows 41.0 and 42.0 are consecutive sniper sales for WeaponInfo_23 and _24.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='41.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('41.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_23', 'daily_weapon_id==\"WeaponInfo_23\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='41.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_23', condition='daily_weapon_id==\"WeaponInfo_23\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='41.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='42.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('42.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_24', 'daily_weapon_id==\"WeaponInfo_24\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='42.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_24', condition='daily_weapon_id==\"WeaponInfo_24\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='42.0'");
                }
                // Rows 43.0 and 44.0 alternate assault and pistol sales for WeaponInfo_25 and _26.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='43.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('43.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_25', 'daily_weapon_id==\"WeaponInfo_25\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='43.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_25', condition='daily_weapon_id==\"WeaponInfo_25\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='43.0'");
                }
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='44.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('44.0', 'Pistol Sale', 3, 2, 'MissionState', '', 'WeaponInfo_26', 'daily_weapon_id==\"WeaponInfo_26\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='44.0', title='Pistol Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_26', condition='daily_weapon_id==\"WeaponInfo_26\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='44.0'");
                }
                // Row 45.0 offers WeaponInfo_27, the same weapon that 34.0 puts in btn_action for
                // its one-time offer.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='45.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('45.0', 'Sniper Sale', 3, 2, 'MissionState', '', 'WeaponInfo_27', 'daily_weapon_id==\"WeaponInfo_27\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='45.0', title='Sniper Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_27', condition='daily_weapon_id==\"WeaponInfo_27\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='45.0'");
                }
                // 46.0 is the last id checked. Its block follows the same exists, insert-or-update
                // form as the other 45.
                if ((long)sql.ExecuteQuery("SELECT EXISTS(SELECT * FROM GuideInfo WHERE id='46.0')").Rows[0][0] == 0)
                {
                    sql.ExecuteQuery("REPLACE INTO GuideInfo(id, title, pack_type, reuse_type, ui_page, describe, btn_action, condition, icon, btn_txt) VALUES ('46.0', 'Assault Sale', 3, 2, 'MissionState', '', 'WeaponInfo_28', 'daily_weapon_id==\"WeaponInfo_28\"&&daily_mission_complete==True', '', 'CHECK IT')");
                }
                else
                {
                    // Once this block has run, each of the 46 ids exists and holds the values
                    // written in this branch.
                    sql.ExecuteQuery("UPDATE GuideInfo SET id='46.0', title='Assault Sale', pack_type=3, reuse_type=2, ui_page='MissionState', describe='', btn_action='WeaponInfo_28', condition='daily_weapon_id==\"WeaponInfo_28\"&&daily_mission_complete==True', icon='', btn_txt='CHECK IT' WHERE id='46.0'");
                }
                // END commits every write made since BEGIN. This method does not write DbInfo, so
                // if nothing else changes DbInfo or GetVersion(), the version test above gives the
                // same result on the next call and this branch runs again.
                sql.ExecuteNonQuery("end");
            }
        }

    }
}
