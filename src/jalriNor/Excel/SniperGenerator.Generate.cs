/*
 * Builds the game database. Generate fills each table through its own generator method in a fixed
 * order, then records the data version in the DbInfo table, creating that table first if it does
 * not exist.
 */
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;

namespace jalriNor.Excel
{
    public partial class SniperGenerator : Generator
    {
        public override void Generate(IOrm sqliteHelper, List<GenerateInfo> generateInfos)
        {
            // The generateInfos argument is not read. The tables come from the calls below.
            GenerateVipInfo(sqliteHelper);
            GenerateWeaponInfo(sqliteHelper);
            GenerateWeaponUpgrade(sqliteHelper);
            GeneratePaintInfo(sqliteHelper);
            GenerateCharacterInfo(sqliteHelper);
            GenerateMissionUnlock(sqliteHelper);
            GenerateSpawnInfo(sqliteHelper);
            GenerateMissionGroup(sqliteHelper);
            GenerateGuideInfo(sqliteHelper);
            GenerateMissionInfo(sqliteHelper);
            GeneratePropertyInfo(sqliteHelper);
            GenerateDailyChallengeInfo(sqliteHelper);
            GenerateItemInfo(sqliteHelper);
            GenerateAchievementInfo(sqliteHelper);
            GenerateLtoInfo(sqliteHelper);
            GenerateFestivalInfo(sqliteHelper);
            GenerateEventInfo(sqliteHelper);
            GenerateRewardInfo(sqliteHelper);
            GenerateDailyRewardInfo(sqliteHelper);
            GenerateGolds(sqliteHelper);
            GenerateBucks(sqliteHelper);
            GenerateLevelup(sqliteHelper);
            if (!sqliteHelper.IsTableExist<DbInfo>())
            {
                sqliteHelper.CreateTable<DbInfo>();
            }
            // The version is stored as text under the key "version", for example "21" with the
            // default GetVersion.
            sqliteHelper.InsertOrUpdate(new DbInfo { key = "version", value = GetVersion().ToString() });
        }

        public override List<GenerateInfo> GetGenerateInfos()
        {
            // Returns null, not an empty list.
            return null;
        }

        public virtual int GetVersion()
        {
            // Virtual, so a subclass can report another number for Generate to write into DbInfo.
            return 21;
        }
    }
}
