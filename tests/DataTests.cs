/*
 * Checks the game database and the player's state by starting GameData and GameContext without the
 * game's screens. DataRun does the start: it clears any GameData, opens a GameRun over a data
 * folder, makes and prepares a new GameContext, then creates GameData.Instance on a worker thread
 * and waits for it. A test that keeps the folder and opens a second DataRun over it sees what the
 * first run saved. Clear and Sql let a test rewrite the closed database, for example to lower its
 * version and force the upgrade. Counts below are the seeded ones: 3000 bucks, 0 gold and 17
 * energy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Excel;
using jalriNor.UI;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The game database and the player's state through GameData and GameContext, started the way
    /// Global.PrepareC starts them: first start, later starts, the version upgrade, the queries the
    /// screens make, and the rules of the shops, energy, weapon upgrades and mission unlocks.
    /// </summary>
    public class DataTests
    {
        [Fact]
        public void TheFirstStartCreatesAndSeedsTheDatabase()
        {
            using (DataRun run = new DataRun())
            {
                // The database file sits in the run's own data folder, and the seeded version row
                // reads 21.
                Assert.True(File.Exists(Path.Combine(run.Game.DataDir, GameData.DB_NAME)));
                Assert.Equal("21", run.Data.SelectAll<DbInfo>().Single(d => d.key == "version").value);
                Assert.Equal(3000, run.Data.GetItemInfo(GameData.ID_BUCKS).count);
                MissionInfo first = run.Data.GetMissionInfos()[0];
                Assert.Equal("MissionInfo_01", first.ID);
                Assert.False(first.is_locked);
                Assert.False(first.is_done);
            }
        }

        [Fact]
        public void ALaterStartWithTheSameDataKeepsThePlayersChanges()
        {
            string dataDir;
            using (DataRun run = new DataRun())
            {
                dataDir = run.Game.DataDir;
                // Spending 1 of the seeded 17 energy leaves 16, which the second run reads back.
                Assert.True(run.Data.CostEnergy(1));
                // No paint is installed at first; the installed paint and the VIP points set on
                // the context both survive the restart.
                Assert.Null(run.Data.GetPaintInfoByWeapon("WeaponInfo_01"));
                run.Data.InstallPaintInfo("WeaponInfo_01", "Paint_02");
                run.Context.st_vippoint = 60;
            }
            // A second run over the same folder makes a new GameContext and GameData, so what it
            // reads comes from storage.
            using (DataRun again = new DataRun(dataDir))
            {
                Assert.Equal(16, again.Data.GetItemInfo(GameData.ID_ENERGY).count);
                Assert.Equal("Paint_02", again.Data.GetPaintInfoByWeapon("WeaponInfo_01").ID);
                Assert.Equal(60, again.Context.st_vippoint);
            }
        }

        [Fact]
        public void AHigherGeneratorVersionRewritesTheTablesAndKeepsThePlayersColumns()
        {
            string dataDir;
            using (DataRun run = new DataRun())
            {
                dataDir = run.Game.DataDir;
                // A fresh database gets the first, Chinese texts; the upgrade writes English ones.
                Assert.Equal("毛瑟步枪", run.Data.GetItemInfo("WeaponInfo_01").name);
                Assert.True(run.Data.CostEnergy(1));
                // The database is closed before Sql opens its own connection, and a version below
                // 21 makes the next start upgrade it.
                run.Clear();
                run.Sql("UPDATE DbInfo SET value=@p0 WHERE key=@p1", "20", "version");
            }
            using (DataRun again = new DataRun(dataDir))
            {
                // After the upgrade the text columns hold the new names, while the energy spent in
                // the first run is kept and the version row reads 21.
                Assert.Equal("Kar98k", again.Data.GetItemInfo("WeaponInfo_01").name);
                Assert.Equal(16, again.Data.GetItemInfo(GameData.ID_ENERGY).count);
                Assert.Equal("21", again.Data.SelectAll<DbInfo>().Single(d => d.key == "version").value);
            }
        }

        [Fact]
        public void TheUpgradeAddsAColumnThatAnOlderTableLacks()
        {
            string dataDir;
            using (DataRun run = new DataRun())
            {
                dataDir = run.Game.DataDir;
                run.Clear();
                // Dropping upgrade_cooldown leaves the table the way an older build had it; with
                // the version lowered as well, the next start must add the column back.
                run.Sql("ALTER TABLE VipInfo DROP COLUMN upgrade_cooldown");
                run.Sql("UPDATE DbInfo SET value=@p0 WHERE key=@p1", "20", "version");
            }
            using (DataRun again = new DataRun(dataDir))
            {
                // The restored column holds each VIP tier's value, six tiers in order.
                Assert.Equal(new[] { 1f, 0.5f, 0.4f, 0.3f, 0.2f, 0.1f }, again.Data.GetVipInfos().Select(v => v.upgrade_cooldown));
            }
        }

        [Fact]
        public void MissionListsComeByGroupAndTypeInPlayOrderAndTheDailyTabHoldsTheDailyMission()
        {
            using (DataRun run = new DataRun())
            {
                List<MissionInfo> sniper = run.Data.GetMissionInfos(1, MissionInfo.TYPE_SNIPER);
                // Group 1 holds 19 sniper missions, all of that group and type, already sorted by
                // mission_order.
                Assert.Equal(19, sniper.Count);
                Assert.All(sniper, m => Assert.True(m.mission_group == 1 && m.type == MissionInfo.TYPE_SNIPER));
                Assert.Equal(sniper.OrderBy(m => m.mission_order).Select(m => m.ID), sniper.Select(m => m.ID));
                Assert.Equal(new[] { "MissionInfo_18", "MissionInfo_19", "MissionInfo_34" },
                    run.Data.GetMissionInfos(1, MissionInfo.TYPE_BLACKOPS).Select(m => m.ID));
                Assert.Equal(new[] { "MissionInfo_36" }, run.Data.GetMissionInfos(2, MissionInfo.TYPE_ASSAULT).Select(m => m.ID));
                Assert.Equal(new[] { "MissionInfo_Daily_04" }, run.Data.GetMissionInfos(2, MissionInfo.TYPE_DAILY).Select(m => m.ID));
            }
        }

        [Fact]
        public void WeaponsComeByTypeAndTheEquippedOneIsAnOwnedOneOfThatType()
        {
            using (DataRun run = new DataRun())
            {
                List<WeaponInfo> assault = run.Data.GetWeaponInfos(WeaponInfo.TYPE_ASSUALT);
                Assert.All(assault, w => Assert.Equal(WeaponInfo.TYPE_ASSUALT, w.type));
                Assert.Equal(assault.OrderBy(w => w.weapon_order).Select(w => w.ID), assault.Select(w => w.ID));
                // At the start WeaponInfo_07 is the only owned assault rifle.
                Assert.Equal(new[] { "WeaponInfo_07" }, assault.Where(w => w.IsOwned()).Select(w => w.ID));

                WeaponInfo bought = run.Data.GetWeaponInfo("WeaponInfo_08");
                // Adds 1 to the bought weapon's count before equipping it; equipping it leaves
                // WeaponInfo_07, of the same type, unequipped.
                run.Data.UpdateItemInfo(bought.ID, 1);
                run.Data.SetEquipedWeaponInfo(bought);
                // Same, not Equal: GetEquipedWeaponInfo returns the very object that was equipped.
                Assert.Same(bought, run.Data.GetEquipedWeaponInfo(WeaponInfo.TYPE_ASSUALT));
                Assert.True(bought.IsEquiped());
                Assert.False(run.Data.GetWeaponInfo("WeaponInfo_07").IsEquiped());
            }
        }

        [Fact]
        public void TheCurrenciesEnergyAndPowerUpsAreTheSeededItems()
        {
            using (DataRun run = new DataRun())
            {
                Assert.Equal("Golds", run.Data.GetItemInfo(GameData.ID_GOLDS).tips);
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal("Bucks", run.Data.GetItemInfo(GameData.ID_BUCKS).tips);
                // The energy limit is 12, while the seeded count is 17: in the energy tests,
                // spending 5 leaves 12 and spending 17 leaves 0.
                Assert.Equal(12, run.Data.GetItemInfo(GameData.ID_ENERGY).count_limit);
                Assert.Equal(new[] { GameData.ID_UNLIMITBULLET, GameData.ID_EXPLODEBULLET, GameData.ID_EAGLEEYE },
                    run.Data.GetPowerUps().Select(i => i.ID));
            }
        }

        [Fact]
        public void AnOffersRewardsAreListedWithItsVipPoints()
        {
            using (DataRun run = new DataRun())
            {
                Assert.Equal(new[] { "item04x8", "item05x8", "item06x8" },
                    run.Data.GetRewardInfos("PowerUPs_Basic_01").Select(r => r.item_id + "x" + r.item_count));
                LtoInfo newbee = run.Data.GetLtoInfoByKey("Newbee_01");
                // GetItemInfos lists an offer's rewards and adds its VIP points as a vip entry,
                // here 50.
                Assert.Equal(new[] { "item02x150", "WeaponInfo_02x1", "vipx50" },
                    run.Data.GetItemInfos(newbee).Select(i => i.ID + "x" + i.count));
            }
        }

        [Fact]
        public void TheVipTierIsTheHighestWhosePointsAreReached()
        {
            using (DataRun run = new DataRun())
            {
                Assert.Equal("VipInfo_00", run.Data.GetCurrentVipInfo().ID);
                run.Context.st_vippoint = 54;
                // 54 points give tier 1 and 55 give index 2, so tier 2 starts at exactly 55; at
                // the top, with 5000 points, the next tier is the current one.
                Assert.Equal("VipInfo_01", run.Data.GetCurrentVipInfo().ID);
                Assert.Equal("VipInfo_02", run.Data.GetNextVipInfo().ID);
                run.Context.st_vippoint = 55;
                Assert.Equal(2, run.Data.GetCurrentVipInfoIndex());
                run.Context.st_vippoint = 5000;
                Assert.Equal("VipInfo_05", run.Data.GetCurrentVipInfo().ID);
                Assert.Equal("VipInfo_05", run.Data.GetNextVipInfo().ID);
            }
        }

        [Fact]
        public void BuyingAnItemTakesItsPriceInGold()
        {
            using (DataRun run = new DataRun())
            {
                run.SetCount(GameData.ID_GOLDS, 14);
                // Two explode bullets cost all 14 gold, 7 each, and raise the seeded 5 to 7.
                Assert.True(run.Data.BuyItemInfo(GameData.ID_EXPLODEBULLET, 2));
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(7, run.Data.GetItemInfo(GameData.ID_EXPLODEBULLET).count);
                // st_gold_spent is 1 after this buy, not the 14 gold.
                Assert.Equal(1, run.Context.st_gold_spent);
            }
        }

        [Fact]
        public void BuyingWithTooLittleGoldChangesNothing()
        {
            using (DataRun run = new DataRun())
            {
                run.SetCount(GameData.ID_GOLDS, 13);
                // 13 gold is one short of the 14 needed, so the gold and bullet counts stay as
                // they were.
                Assert.False(run.Data.BuyItemInfo(GameData.ID_EXPLODEBULLET, 2));
                Assert.Equal(13, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(5, run.Data.GetItemInfo(GameData.ID_EXPLODEBULLET).count);
            }
        }

        [Fact]
        public void BuyingAWeaponAtItsSecondPriceMakesItOwned()
        {
            using (DataRun run = new DataRun())
            {
                WeaponInfo kar = run.Data.GetWeaponInfo("WeaponInfo_01");
                run.SetCount(GameData.ID_GOLDS, 20);
                // BuyItemInfo2 charges the weapon's second price, 20 gold, and leaves the 3000
                // bucks alone; with WeaponInfo_01 added, st_sniper_owned goes to 2.
                Assert.True(run.Data.BuyItemInfo2(kar.ID));
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(3000, run.Data.GetItemInfo(GameData.ID_BUCKS).count);
                Assert.True(kar.IsOwned());
                Assert.Equal(2, run.Context.st_sniper_owned);
            }
        }

        [Fact]
        public void AnOfferBoughtWithGoldGrantsItsRewardsAndVipPointsAndEnds()
        {
            using (DataRun run = new DataRun())
            {
                LtoInfo offer = run.Data.GetLtoInfoByKey("VIP_Point_01");
                // The offer is put on sale first. Buying it with 50 gold leaves 1, so it costs 49,
                // and its 60 VIP points raise the tier to VipInfo_02.
                offer.Offering(true);
                run.SetCount(GameData.ID_GOLDS, 50);
                Assert.True(run.Data.BuyLtoInfo(offer));
                Assert.Equal(1, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(60, run.Context.st_vippoint);
                Assert.Equal("VipInfo_02", run.Data.GetCurrentVipInfo().ID);
                // A bought offer ends: it is no longer offered, and its timer, keyed by TIMER_LTO_
                // plus its key, is gone.
                Assert.False(offer.is_offering);
                Assert.Null(TimeProvider.Instance.GetBgTimer(GameData.TIMER_LTO_ + offer.key));

                LtoInfo powerUps = run.Data.GetLtoInfoByKey("PowerUPs_Basic_01");
                run.SetCount(GameData.ID_GOLDS, 74);
                // 74 gold buys the power-up pack exactly, and each of the seeded 5 power-ups gains
                // 8.
                Assert.True(run.Data.BuyLtoInfo(powerUps));
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(new[] { 13, 13, 13 }, run.Data.GetPowerUps().Select(i => i.count));
            }
        }

        [Fact]
        public void AnOfferWithTooLittleGoldGrantsNothing()
        {
            using (DataRun run = new DataRun())
            {
                LtoInfo powerUps = run.Data.GetLtoInfoByKey("PowerUPs_Basic_01");
                run.SetCount(GameData.ID_GOLDS, 73);
                // At 73 the purchase fails, and nothing is taken or given.
                Assert.False(run.Data.BuyLtoInfo(powerUps));
                Assert.Equal(73, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.Equal(new[] { 5, 5, 5 }, run.Data.GetPowerUps().Select(i => i.count));
            }
        }

        [Fact]
        public void ADollarOfferStartsAPurchaseAndGrantsNothingYet()
        {
            using (DataRun run = new DataRun())
            {
                LtoInfo newbee = run.Data.GetLtoInfoByKey("Newbee_01");
                // A dollar offer returns true but only records its key in sPurchaseLtoKey; gold
                // stays 0 and WeaponInfo_02 is not owned.
                Assert.True(run.Data.BuyLtoInfo(newbee));
                Assert.Equal("Newbee_01", GameData.sPurchaseLtoKey);
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_GOLDS).count);
                Assert.False(run.Data.GetWeaponInfo("WeaponInfo_02").IsOwned());
            }
        }

        [Fact]
        public void SpendingEnergyStartsOneRefillTimer()
        {
            using (DataRun run = new DataRun())
            {
                Assert.True(run.Data.CostEnergy(5));
                // 17 − 5 = 12, and GameContext.energy_count mirrors the item count.
                Assert.Equal(12, run.Data.GetItemInfo(GameData.ID_ENERGY).count);
                Assert.Equal(12, run.Context.energy_count);
                TimeProvider.BgTimer timer = TimeProvider.Instance.GetBgTimer(GameData.TIMER_ENERGY);
                // The refill timer is due about 10 minutes after the spend.
                Assert.InRange((timer.time - DateTime.UtcNow).TotalMinutes, 9.9, 10.0);
                DateTime due = timer.time;
                // The 20 ms pause means a restarted timer would show a later due time, yet the
                // second spend keeps the first due time.
                Thread.Sleep(20);
                Assert.True(run.Data.CostEnergy(1));
                Assert.Equal(due, TimeProvider.Instance.GetBgTimer(GameData.TIMER_ENERGY).time);
            }
        }

        [Fact]
        public void WithNoEnergyLeftAMissionCannotBePaidFor()
        {
            using (DataRun run = new DataRun())
            {
                // All 17 can be spent at once; with 0 left the next spend fails, and the count
                // stays 0.
                Assert.True(run.Data.CostEnergy(17));
                Assert.False(run.Data.CostEnergy(1));
                Assert.Equal(0, run.Data.GetItemInfo(GameData.ID_ENERGY).count);
                Assert.False(run.Data.IsEnergyFull());
            }
        }

        [Fact]
        public void AddEnergyRefillsToTheCapAndTheTimerRunsOnlyBelowIt()
        {
            using (DataRun run = new DataRun())
            {
                // 17 − 14 leaves 3, below the cap of 12.
                Assert.True(run.Data.CostEnergy(14));
                TimeProvider.Instance.RemoveBgTimer(GameData.TIMER_ENERGY);
                // With the timer removed, ResetEnergyTimer starts it again because energy is below
                // the cap.
                Global.ResetEnergyTimer();
                Assert.NotNull(TimeProvider.Instance.GetBgTimer(GameData.TIMER_ENERGY));

                // One AddEnergy fills from 3 to the cap of 12.
                run.Data.AddEnergy();
                Assert.Equal(12, run.Data.GetItemInfo(GameData.ID_ENERGY).count);
                Assert.True(run.Data.IsEnergyFull());
                TimeProvider.Instance.RemoveBgTimer(GameData.TIMER_ENERGY);
                Global.ResetEnergyTimer();
                // At the cap ResetEnergyTimer starts no timer.
                Assert.Null(TimeProvider.Instance.GetBgTimer(GameData.TIMER_ENERGY));
            }
        }

        [Fact]
        public void UpgradingAPartPaysBucksAndInstallsItWhenFinished()
        {
            string dataDir;
            using (DataRun run = new DataRun())
            {
                dataDir = run.Game.DataDir;
                // WeaponInfoCalc gives the rifle with its current figures; they are read before
                // and after the upgrade.
                WeaponInfo rifle = run.Data.WeaponInfoCalc(run.Data.GetWeaponInfo("WeaponInfo_07"));
                int damage = rifle.GetDamageCurrent();
                // Bucks moves are logged under the current screen's key, so a screen is set before
                // paying.
                run.OpenScreen();
                Assert.True(rifle.Upgrade(WeaponInfo.PART_MUZZLE));
                // The muzzle upgrade costs 500 of the 3000 bucks. It installs over a timer keyed
                // by weapon, part and level, due in about a minute, and until then the part stays
                // at level 0.
                Assert.Equal(2500, run.Data.GetItemInfo(GameData.ID_BUCKS).count);
                TimeProvider.BgTimer install = TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_muzzle_01");
                Assert.Equal(WeaponInfo.PART_MUZZLE, install.tag);
                Assert.InRange((install.time - DateTime.UtcNow).TotalSeconds, 55, 60);
                Assert.Equal(0, rifle.GetPartLevel(WeaponInfo.PART_MUZZLE));
                Assert.True(rifle.IsUpgrading(WeaponInfo.PART_MUZZLE));

                // Asked again while it installs, the upgrade finishes now (free in its last minutes).
                Assert.True(rifle.Upgrade(WeaponInfo.PART_MUZZLE));
                Assert.Null(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_muzzle_01"));
                Assert.True(run.Data.WeaponInfoCalc(rifle).GetDamageCurrent() > damage);
            }
            using (DataRun again = new DataRun(dataDir))
            {
                // The restart reads level 1 and still 2500 bucks, so finishing early cost nothing
                // more here.
                Assert.Equal(1, again.Data.GetWeaponInfo("WeaponInfo_07").GetPartLevel(WeaponInfo.PART_MUZZLE));
                Assert.Equal(2500, again.Data.GetItemInfo(GameData.ID_BUCKS).count);
            }
        }

        [Fact]
        public void AWinMarksTheMissionDoneAndUnlocksTheNextOne()
        {
            string dataDir;
            using (DataRun run = new DataRun())
            {
                dataDir = run.Game.DataDir;
                MissionInfo won = run.Data.GetMissionInfo("MissionInfo_01");
                // What WinState does on a rewarded win.
                MissionInfo next = run.Data.GetNextMissionInfo(won);
                Assert.Equal("MissionInfo_02", next.ID);
                Assert.True(next.is_locked);
                won.is_done = true;
                run.Data.Update(won);
                next.is_locked = false;
                run.Data.Update(next);
            }
            using (DataRun again = new DataRun(dataDir))
            {
                Assert.True(again.Data.GetMissionInfo("MissionInfo_01").is_done);
                Assert.False(again.Data.GetMissionInfo("MissionInfo_02").is_locked);
                // After the restart, GetNextMissionInfo with no argument moves on to
                // MissionInfo_02.
                Assert.Equal("MissionInfo_02", again.Data.GetNextMissionInfo().ID);
            }
        }

        [Fact]
        public void ExpressionTestLogsThatItsConditionHolds()
        {
            using (GameRun run = new GameRun())
            {
                // ExpressionTest runs within one engine frame, and the run's log lines must then
                // contain True.
                new GameObject("t").AddComponent<ExpressionTest>();
                Engine.Frame();
                Assert.Contains("True", run.Lines());
            }
        }

        /// <summary>
        /// One run of the program over a data folder (a new one unless given): a fresh engine, a
        /// GameContext of its own, and the game data started as Global.PrepareC starts it.
        /// </summary>
        sealed class DataRun : IDisposable
        {
            public readonly GameRun Game;
            public readonly GameContext Context;
            public GameData Data;

            /// <summary>
            /// A null dataDir gives a new folder. GameData is cleared first,
            /// Fresh&lt;GameContext&gt;.Forget() makes Singleton build a new context, and
            /// WorkaroundNewGenerator is called before GameData.Instance is first read.
            /// </summary>
            public DataRun(string dataDir = null)
            {
                GameData.Clear();
                Game = new GameRun(dataDir);
                GameRun.Fresh<GameContext>.Forget();
                Context = Singleton<GameContext>.Instance;
                Context.Prepare();
                GameData.WorkaroundNewGenerator();
                Exception failed = null;
                // GameData.Instance is first read on a worker thread, and Join blocks until it is
                // done, so the constructor returns only with Data set or by throwing.
                Thread worker = new Thread(() =>
                {
                    try
                    {
                        Data = GameData.Instance;
                    }
                    catch (Exception e)
                    {
                        failed = e;
                    }
                });
                worker.Start();
                worker.Join();
                // On a failure the run disposes what it has opened and throws, with the caught
                // exception as the inner one.
                if (failed != null)
                {
                    Dispose();
                    throw new InvalidOperationException("The game data did not start.", failed);
                }
            }

            /// <summary>
            /// Closes the game data, as the program does before it leaves.
            /// </summary>
            public void Clear()
            {
                GameData.Clear();
            }

            /// <summary>
            /// Runs a statement on the closed database, as an older build of the game left it.
            /// </summary>
            public void Sql(string sql, params object[] args)
            {
                // Opens its own connection to the database named by GameData.DB_NAME and closes it
                // in finally, even when the statement throws; the tests pass the arguments in the
                // order of @p0, @p1.
                YxSqliteHelper helper = new YxSqliteHelper(YxSqliteHelper.GetConnectionString(GameData.DB_NAME));
                try
                {
                    helper.ExecuteNonQuery(sql, args);
                }
                finally
                {
                    helper.Close();
                }
            }

            /// <summary>
            /// A shop screen on top, as when the player pays with gold or bucks (their logs name it).
            /// </summary>
            public void OpenScreen()
            {
                // Sets the shop screen only when no screen is current, so a second call keeps the
                // first one.
                if (NGUIManager.Instance.CurrentState == null)
                    NGUIManager.Instance.CurrentState = new ShopScreen();
            }

            /// <summary>
            /// Sets a currency to the given amount the way the game grants it.
            /// </summary>
            public void SetCount(string id, int count)
            {
                OpenScreen();
                // UpdateItemInfo takes a change, not a total, so the difference is passed: 0 gold
                // set to 14 passes +14, 14 set to 13 passes −1; the assert then checks the result.
                Data.UpdateItemInfo(id, count - Data.GetItemInfo(id).count);
                Assert.Equal(count, Data.GetItemInfo(id).count);
            }

            public void Dispose()
            {
                // GameData is closed before the run that holds its folder is disposed.
                GameData.Clear();
                Game.Dispose();
            }
        }

        /// <summary>
        /// The screen the player is on; the game logs gold and bucks moves under its key.
        /// </summary>
        sealed class ShopScreen : IUIState
        {
            public IUIState LastState { get; set; }
            public bool IsAvailable { get; set; }
            /// <summary>
            /// Returns the payment state's key, under which gold and bucks moves are logged.
            /// </summary>
            public string Key() { return "PaymentState"; }
            /// <summary>
            /// The transitions do nothing and never call onStart or onFinish.
            /// </summary>
            public void PushIn(IUIState state, Action onStart, Action onFinish, params object[] messages) { }
            public void PushOut(IUIState state, Action onStart, Action onFinish, params object[] messages) { }
            public void PopIn(IUIState state, Action onStart, Action onFinish, params object[] messages) { }
            public void PopOut(IUIState state, Action onStart, Action onFinish, params object[] messages) { }
        }
    }
}
