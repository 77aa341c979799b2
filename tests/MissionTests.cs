/*
 * Drives the headless game with taps to test the mission screen. It checks what Play opens before
 * and after the first three missions are won, and how missions and tabs are browsed. It checks the
 * start button's gates (weapon owned, damage recommendation, installed paint, energy), the dialogs
 * they open, and locked tabs. Helpers write GameData directly to set up a case, then tap and poll
 * with GameRun.RunUntil until the screen or value arrives. Some target screens fail while building
 * in their Init. The class watches first-chance exceptions for its lifetime and lets such a
 * failure count as that screen having been asked for. xUnit creates one instance per test, so the
 * hook added in the constructor is removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using jalriNor.Excel;
using jalriNor.Legion;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// The mission screen, the start gate and its dialogs, and energy: the game started headless,
    /// its first three missions won, and the player's taps.
    /// </summary>
    public class MissionTests : IDisposable
    {
        /// <summary>Where the states that failed to build failed (the game drops some such errors).</summary>
        readonly List<string> failedBuilds = new List<string>();

        public MissionTests()
        {
            // FirstChanceException is raised for every exception in the process, on any thread and
            // even when it is caught. That is why the list is only touched under a lock.
            AppDomain.CurrentDomain.FirstChanceException += OnException;
        }

        public void Dispose()
        {
            AppDomain.CurrentDomain.FirstChanceException -= OnException;
        }

        void OnException(object sender, FirstChanceExceptionEventArgs e)
        {
            // Only TargetInvocationException wrappers with an inner exception are kept, and the
            // inner stack trace is stored, because Asked looks for the failing type's Init frame
            // in that trace.
            if (e.Exception is TargetInvocationException && e.Exception.InnerException != null)
                lock (failedBuilds)
                    failedBuilds.Add(e.Exception.InnerException.StackTrace);
        }

        /// <summary>What WinState does to a mission on a rewarded win, for the first three missions.</summary>
        void WinTraining()
        {
            // For each of missions 0 to 2: mark it done, then unlock the mission after it. Both
            // writes go through GameData.Update so the next program start reads them.
            for (int i = 0; i < 3; i++)
            {
                MissionInfo won = GameData.Instance.GetMissionInfos()[i];
                MissionInfo next = GameData.Instance.GetNextMissionInfo(won);
                won.is_done = true;
                GameData.Instance.Update(won);
                next.is_locked = false;
                GameData.Instance.Update(next);
            }
        }

        void Tap(string name)
        {
            // Emptied before every tap, so only build failures caused by this tap can satisfy
            // Asked.
            lock (failedBuilds)
                failedBuilds.Clear();
            // The tap is sent as a "tap <name>" command line to the player program.
            Player.Program.Run("tap " + name);
        }

        static bool Shown<T>()
        {
            // Waits with a limit of 5 for GameRun's Shows check on the state type.
            return GameRun.RunUntil(Shows<T>, 5);
        }

        /// <summary>
        /// The manager was asked for the state: it is shown, or (its prefab belonging to another
        /// issue) building it failed in its Init.
        /// </summary>
        bool Asked<T>()
        {
            // For example, with T as WeaponSelectState it accepts either that state being current
            // or a recorded trace containing "at WeaponSelectState.Init()".
            return GameRun.RunUntil(() =>
            {
                lock (failedBuilds)
                    return Manager.CurrentState is T || failedBuilds.Any(t => t.Contains("at " + typeof(T).Name + ".Init()"));
            }, 5);
        }

        /// <summary>A run that won the training, then a new run on its data folder: Play opens the missions.</summary>
        void OpenMissions()
        {
            // WinTraining writes to the data of the first run; the second StartProgram then reads
            // it. Without the restart, Play would still start the training, as the first test
            // shows.
            GameRun.StartProgram();
            WinTraining();
            GameRun.StartProgram();
            Tap("main_playbutton");
            Assert.True(Shown<MissionState>());
        }

        /// <summary>The start gate's last step: the loading screen and "Playing" with the mission.</summary>
        static void AssertPlayingAsked(MissionInfo mission)
        {
            // Polled, since the loading panel only appears some frames after the start tap.
            Assert.True(GameRun.RunUntil(() => GameObject.Find("UI Root/Camera/LoadingState/loadingpanel") != null, 5));
            // The scene asked for is "Playing", and its parameter carries the expected mission,
            // compared by ID.
            Assert.Equal("Playing", DoodleLegion.Instance.SceneGetTarget());
            Assert.Equal(mission.ID, DoodleLegion.Instance.SceneGetSceneParam<PlayingSceneParam>("Playing").missionInfo.ID);
        }

        [Fact]
        public void PlayStartsTheTrainingUntilItIsWonThenOpensTheMissionScreenAndBackReturns()
        {
            using (GameRun run = new GameRun())
            {
                // On fresh data, Play skips the mission screen and asks for the first mission at
                // once.
                GameRun.StartProgram();
                Tap("main_playbutton");
                AssertPlayingAsked(GameData.Instance.GetMissionInfos()[0]);

                // OpenMissions starts the program again inside the same GameRun, this time with
                // the training won.
                OpenMissions();
                // With missions 0 to 2 won, the screen opens on the fourth mission.
                Assert.Equal("SNIPER 04", Text(Detail + "mission_title"));
                Tap("main_backbutton");
                Assert.True(Shown<MainState>());
                GameRun.EndProgram();
            }
        }

        const string Panel = "MissionState/missionpanel/";
        const string Detail = Panel + "mission_detail/mission_panelmission/";

        /// <summary>
        /// Taps, then reads the title label under the mission detail panel.
        /// </summary>
        string TitleAfter(string tap)
        {
            Tap(tap);
            return Text(Detail + "mission_title");
        }

        [Fact]
        public void BrowsingFollowsTheDataAndTheRightArrowStopsAtALockedMission()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                Assert.Equal("SNIPER 04", Text(Detail + "mission_title"));
                // Position of the shown mission and the count of sniper missions.
                Assert.Equal("4/19", Text(Panel + "mission_detail/mission_selectmission/mission_missionnub"));
                // The label shows the energy cost as a negative number.
                Assert.Equal("-1", Text(Panel + "mission_detail/mission_startpanel/mission_startenergycount"));
                // The next mission is locked; the one before is won and pays a third again.
                Assert.Equal("SNIPER 04", TitleAfter("mission_missionright"));
                Assert.Equal("TRAINING 03", TitleAfter("mission_missionleft"));
                Assert.Equal("99", Text(Detail + "mission_money01"));
                Assert.Equal("SNIPER 04", TitleAfter("mission_missionright"));
                // The host's screen makes a low-tier device, which sees region 01 alone.
                Assert.Equal("SNIPER 04", TitleAfter("mission_arrowright"));
                Assert.Equal("地区 01", Text(Panel + "mission_region"));

                // Each tab's button paired with the title of the mission it should show first.
                string[][] tabs = { new[] { "mission_assaultbutton", "ASSAULT 01" }, new[] { "mission_pistolbutton", "PISTOL 01" },
                    new[] { "mission_blackopsbutton", "BLACK OPS 01" }, new[] { "mission_dailybutton", "DAILY MISSION" } };
                foreach (string[] tab in tabs)
                    Assert.Equal(tab[1], TitleAfter(tab[0]));
                // The black-ops count reads 1/3, while the sniper count is unchanged by browsing
                // the other tabs.
                Assert.Equal("1/3", Text(Panel + "mission_main_mission/mission_blackopspanel/mission_blackopscount"));
                Assert.Equal("4/19", Text(Panel + "mission_sniperpanel/mission_snipercount"));
                GameRun.EndProgram();
            }
        }

        /// <summary>
        /// Read through the manager each time, so it reflects the state object currently held.
        /// </summary>
        static MissionState Missions { get { return Manager.GetState<MissionState>(); } }

        /// <summary>
        /// The count of the energy item in the saved data.
        /// </summary>
        static int Energy { get { return GameData.Instance.GetItemInfo(GameData.ID_ENERGY).count; } }

        /// <summary>Buys and equips the shown mission's weapon, as the weapon shop's buy button does.</summary>
        void BuyWeapon()
        {
            // The equipped weapon of the mission's weapon type. BuyItemInfo has to succeed,
            // otherwise the weapon gate would stay closed.
            WeaponInfo weapon = GameData.Instance.GetEquipedWeaponInfo(Missions.missionInfo.weapon_type);
            Assert.True(GameData.Instance.BuyItemInfo(weapon.ID));
            GameData.Instance.SetEquipedWeaponInfo(weapon);
        }

        /// <summary>Gives the shown mission a damage recommendation and redraws the screen.</summary>
        void RecommendDamage(int damage)
        {
            MissionInfo mission = Missions.missionInfo;
            // damage_lmt is the recommendation the start gate compares the weapon's current damage
            // against.
            mission.damage_lmt = damage;
            GameData.Instance.Update(mission);
            // Tapping the sniper tab redraws the panel, so the changed mission is read again.
            Tap("mission_sniperbutton");
        }

        static int Damage()
        {
            // The equipped weapon of the mission's type, run through WeaponInfoCalc, so the value
            // includes its upgrades.
            return GameData.Instance.WeaponInfoCalc(GameData.Instance.GetEquipedWeaponInfo(Missions.missionInfo.weapon_type)).GetDamageCurrent();
        }

        /// <summary>Back to the mission screen from a screen another issue builds (if it opened).</summary>
        void BackToMissions()
        {
            // Asked may have been satisfied by a failed build while the mission screen is still
            // current; only when another screen is current does it wait for settling and go back
            // with UILast.
            if (!(Manager.CurrentState is MissionState))
            {
                Assert.True(GameRun.RunUntil(Settled, 5));
                DoodleLegion.Instance.UILast();
            }
            Assert.True(Shown<MissionState>());
        }

        [Fact]
        public void TheStartGateChecksWeaponThenRecommendationThenPaintThenSpendsEnergy()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                // Captured before the taps, so the energy cost and ID stay at hand for the final
                // checks.
                MissionInfo mission = Missions.missionInfo;
                // Every gate closed at once: weapon not owned, a recommendation it misses, its
                // installed paint run out with no gold to refill it.
                RecommendDamage(Damage() + 1);
                // The paint is installed without any count being added, which gives the empty
                // paint that the paint gate tests.
                GameData.Instance.InstallPaintInfo(GameData.Instance.GetEquipedWeaponInfo(mission.weapon_type).ID, "Paint_01");

                // All gates are closed, and the first one checked is the weapon: the weapon
                // selection screen is asked for.
                Tap("mission_startbutton");
                Assert.True(Asked<WeaponSelectState>());
                BackToMissions();
                // Owning the weapon opens the first gate, so the next tap reaches the
                // recommendation.
                BuyWeapon();

                Tap("mission_startbutton");
                Assert.True(Shown<RecommendState>());
                // Current over recommended damage; with a current damage of 30 this reads "30/31".
                Assert.Equal(Damage() + "/" + (Damage() + 1), Text("RecommendState/recommend_01panel/recommend_01_panel01/recommend_recommend01count"));
                // Short by only one point, the weapon button gets a different label from the one
                // it gets when far short (see the next test).
                Assert.Equal("开始任务", Text("RecommendState/recommend_01panel/recommend_01_panel01/recommend_01_weaponbtn/recommend_01_weaponlabel"));
                // Going on past the recommendation leads to the paint gate's recharge dialog.
                Tap("recommend_01_weaponbtn");
                Assert.True(Shown<RechargeState>());
                Tap("recharge_01_laterbtn");
                Assert.True(Shown<MissionState>());
                // Choosing Later leaves the paint's recharge setting off.
                Assert.False(GameData.Instance.GetPaintInfo("Paint_01").recharge);
                // A start stopped at a gate spends no energy and starts no energy timer.
                Assert.Equal(17, Energy);
                Assert.Null(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));

                // With recharge off after Later, this start passes the paint gate and goes through
                // the recommendation to spend energy.
                Tap("mission_startbutton");
                Assert.True(Shown<RecommendState>());
                Tap("recommend_01_weaponbtn");
                // Polled, because the energy is spent some frames after the tap.
                Assert.True(GameRun.RunUntil(() => Energy == 17 - mission.energy_cost, 5));
                // Spent energy over the maximum shown in the top bar: 17 minus the mission's cost,
                // over 12.
                Assert.Equal((17 - mission.energy_cost) + "/12", Text("MissionState/main_topbar/main_energy/main_energy"));
                // Spending energy starts the regeneration timer.
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
                AssertPlayingAsked(mission);
                GameRun.EndProgram();
            }
        }

        const string Recommend = "RecommendState/recommend_01panel/recommend_01_panel01/";

        [Fact]
        public void TheRecommendDialogClosesUpgradesTheShortPartOrOffersANewWeaponWhenFarShort()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                BuyWeapon();
                // Twice the current damage counts as far short, which changes what the weapon
                // button offers.
                RecommendDamage(Damage() * 2);
                Tap("mission_startbutton");
                Assert.True(Shown<RecommendState>());
                // The far-short label on the weapon button, different from the one asserted in the
                // near-miss test above.
                Assert.Equal("新武器", Text(Recommend + "recommend_01_weaponbtn/recommend_01_weaponlabel"));
                Tap("recommend_01_close");
                Assert.True(Shown<MissionState>());

                Tap("mission_startbutton");
                Assert.True(Shown<RecommendState>());
                // The upgrade button asks for the weapon upgrade screen.
                Tap("recommend_01_upgradebtn");
                Assert.True(Asked<WeaponUpgradeState>());
                BackToMissions();

                Tap("mission_startbutton");
                Assert.True(Shown<RecommendState>());
                // Here the weapon button asks for weapon selection instead of starting the
                // mission, and energy stays at 17.
                Tap("recommend_01_weaponbtn");
                Assert.True(Asked<WeaponSelectState>());
                Assert.Equal(17, Energy);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AnEmptyAutoRefillPaintIsRefilledWithGoldOrTheRechargeDialogLeadsToThePaints()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                BuyWeapon();
                // The weapon held by the mission state, which BuyWeapon has just bought and
                // equipped.
                GameData.Instance.InstallPaintInfo(Missions.weaponInfo.ID, "Paint_01");
                Tap("mission_startbutton");
                // No recommendation was set, so the empty paint is the first gate that stops the
                // start.
                Assert.True(Shown<RechargeState>());
                Tap("recharge_01_close");
                Assert.True(Shown<MissionState>());
                Tap("mission_startbutton");
                Assert.True(Shown<RechargeState>());
                // The recharge button leads on to the paint selection screen.
                Tap("recharge_01_rechargebtn");
                Assert.True(Asked<PaintSelectState>());
                BackToMissions();

                // Adds 10 gold; with gold to pay for it, the empty auto-refill paint no longer
                // stops the start.
                GameData.Instance.UpdateItemInfo(GameData.ID_GOLDS, 10);
                Tap("mission_startbutton");
                AssertPlayingAsked(Missions.missionInfo);
                Assert.Equal(5, GameData.Instance.GetItemInfo("Paint_01").count);
                // Of the 10 added, 4 remain, so the refill cost 6 gold and left the paint at 5.
                Assert.Equal(4, GameData.Instance.GetItemInfo(GameData.ID_GOLDS).count);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void WithTooLittleEnergyTheEnergyDialogOpensAndCountsDownToTheNextPoint()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                BuyWeapon();
                // Spends the whole energy count, so the next start is refused for lack of energy.
                Assert.True(GameData.Instance.CostEnergy(Energy));
                Tap("mission_startbutton");
                Assert.True(Shown<EnergyState>());
                // The scene target stays "Main": no Playing load was asked for.
                Assert.Equal("Main", DoodleLegion.Instance.SceneGetTarget());
                Assert.Equal("0/12", Text("EnergyState/energy_01panel/energy_01_panel01/energy_01_itemtxt2"));
                // The countdown to the next point starts just under ten minutes, as 00:09:5x.
                Assert.StartsWith("00:09:5", Text("EnergyState/energy_01panel/energy_01_panel01/energy_01_itemtxt1"));

                Tap("energy_01_goldbtn02");
                // The video button only logs its callback line here; the energy count stays at 0.
                Assert.Contains("lumo--PruchaseManager--OnShowVideCallBack", run.Lines());
                Assert.Equal(0, Energy);

                // The ten minutes to the next point pass.
                TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 0, 1);
                // Once the timer set above comes due, one point is added.
                Assert.True(GameRun.RunUntil(() => Energy == 1, 5));
                Assert.Equal("1/12", Text("EnergyState/energy_01panel/energy_01_panel01/energy_01_itemtxt2"));
                // The countdown starts again from just under ten minutes for the following point.
                Assert.True(GameRun.RunUntil(() => Text("EnergyState/energy_01panel/energy_01_panel01/energy_01_itemtxt1").StartsWith("00:09:5"), 5));
                Tap("energy_01_close");
                Assert.True(Shown<MissionState>());
                // The top bar of the mission screen shows the point gained while the dialog was
                // open.
                Assert.Equal("1/12", Text("MissionState/main_topbar/main_energy/main_energy"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void ALockedTabTellsWhatUnlocksItUntilOneOfItsMissionsIsWon()
        {
            using (GameRun run = new GameRun())
            {
                OpenMissions();
                // Each lock tap only logs a toast that names how many sniper missions unlock the
                // tab.
                Tap("mission_assaultlock");
                Tap("mission_pistollock");
                Tap("mission_blackopslock");
                Tap("mission_dailylock");
                Assert.Contains("Toast: Complete 11 SNIPER MISSIONS to unlock ASSAULT MISSION.", run.Lines());
                Assert.Contains("Toast: Complete 12 SNIPER MISSIONS to unlock PISTOL MISSION.", run.Lines());
                Assert.Contains("Toast: Complete 6 SNIPER MISSIONS to unlock BLACK OPS.", run.Lines());
                Assert.Contains("Toast: Complete 8 SNIPER MISSIONS to unlock DAILY MISSION.", run.Lines());
                // Lock taps do not switch the tab; the shown mission stays the same.
                Assert.Equal("SNIPER 04", Text(Detail + "mission_title"));

                // MissionInfo_05 is one of the missions that unlock assault and daily.
                MissionInfo won = GameData.Instance.GetMissionInfo("MissionInfo_05");
                won.is_done = true;
                GameData.Instance.Update(won);
                // Tapping the sniper tab redraws the panel, so the changed mission data is read
                // again.
                Tap("mission_sniperbutton");
                // GameObject.Find returns only active objects, so these checks pass whether a lock
                // is hidden or destroyed.
                Assert.Null(GameObject.Find("UI Root/Camera/" + Panel + "mission_assaultpanel/mission_assaultlock"));
                Assert.Null(GameObject.Find("UI Root/Camera/" + Panel + "extrapanel/mission_dailypanel/mission_dailylock"));
                Assert.NotNull(GameObject.Find("UI Root/Camera/" + Panel + "mission_pistolpanel/mission_pistollock"));
                GameRun.EndProgram();
            }
        }
    }
}
