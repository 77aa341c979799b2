/*
 * Checks the game's start in two ways: whole player runs, each fed a command script and judged by
 * the text it prints, and in-process runs inside a GameRun scope that drive the UI manager, the
 * DoodleLegion router and the timers directly. The settings test reuses one data folder for two
 * player runs, so the second sees what the first saved; every other player run gets a fresh folder
 * named by a new Guid.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Legion;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The game's start through the player, the settings dialog and the UI manager's rules.</summary>
    public class StartTests
    {
        [Fact]
        public void TheGameStartsThroughTheLoadingScreenToTheMainMenuWithThePlayersItems()
        {
            // A fresh folder means no saved progress, so the new player's items show: the 3000
            // bucks appear as "3.00K". The play button is listed twice because the tutorial panel
            // holds its own copy over the main panel.
            string output = GameRun.RunPlayer(Path.Combine(Path.GetTempPath(), "sniper-start-" + Guid.NewGuid().ToString("N")), "wait 6\nshow\nquit\n");
            Assert.Contains("main_topbar/main_energy/main_energy \"17/12\"", output);
            Assert.Contains("main_topbar/main_panelmoney01/main_cash_num \"3.00K\"", output);
            Assert.Contains("main_topbar/main_level/main_levelpanel/main_levellabel \"等级1\"", output);
            Assert.Contains("MainState/mainpanel/main_playpanel/main_playbutton [button]", output);
            Assert.Contains("SniperTutorialManager/tutorial_panel/main_playpanel/main_playbutton [button]", output);
        }

        [Fact]
        public void AFlippedSettingStaysFlippedAfterARestart()
        {
            string dir = Path.Combine(Path.GetTempPath(), "sniper-settings-" + Guid.NewGuid().ToString("N"));
            // Both runs share dir, so the second run reads the settings the first one saved.
            string first = GameRun.RunPlayer(dir, "wait 6\ntap main_backbutton\nwait 1\ntap setting_01_ltpanel01/setting_01_onoffbtn1\nwait 0.5\nshow\nquit\n");
            string second = GameRun.RunPlayer(dir, "wait 6\ntap main_backbutton\nwait 1\nshow\nquit\n");
            // GameRun.After keeps only the output printed after the show command. In both runs the
            // tapped switch on ltpanel01 has lost its on button, while ltpanel02's switch is
            // untouched.
            foreach (string shown in new[] { GameRun.After(first, "show"), GameRun.After(second, "show") })
            {
                Assert.DoesNotContain("setting_01_ltpanel01/setting_01_ononbtn1", shown);
                Assert.Contains("setting_01_ltpanel02/setting_01_ononbtn1", shown);
            }
        }

        [Fact]
        public void DialogsOpenOverThePanelAndTheManagerKeepsItsRules()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                NGUIManager manager = NGUIManager.Instance;
                jalriNor.UI.IUIState main = manager.CurrentState;

                // The back button opens SettingState as a dialog: MainState stays available and
                // its panel stays in the scene under it.
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => manager.CurrentState is SettingState, 5));
                Assert.True(manager.GetState("MainState").IsAvailable);
                Assert.True(GameObject.Find("UI Root/Camera/MainState/mainpanel") != null);
                Player.Program.Run("tap setting_01_ltpanel01/setting_01_onoffbtn1");
                // The music switch acts within the same tap: the context flag drops and the main
                // page's music stops.
                Assert.False(Singleton<GameContext>.Instance.setting_music);
                Assert.False(GameObject.Find("SoundManager/bgm_mainpage").GetComponent<AudioSource>().isPlaying);
                Player.Program.Run("tap setting_01_close");
                // The lock is waited out too, so the next steps start from a settled screen.
                Assert.True(GameRun.RunUntil(() => manager.CurrentState is MainState && !manager.IsLocked, 5));

                // While IsLocked is set, UINext is ignored and the current state stays the very
                // object captured at start.
                manager.IsLocked = true;
                DoodleLegion.Instance.UINext<PlayerInfoState>();
                Assert.Same(main, manager.CurrentState);
                manager.IsLocked = false;

                DoodleLegion.Instance.UINext<PlayerInfoState>();
                Assert.True(GameRun.RunUntil(() => manager.CurrentState is PlayerInfoState && !manager.IsLocked, 5));
                Assert.Same(manager.CurrentState, DoodleLegion.Instance.UICurrent());
                // With LastState cleared, UILast must still lead back to MainState.
                manager.CurrentState.LastState = null;
                DoodleLegion.Instance.UILast();
                Assert.True(GameRun.RunUntil(() => manager.CurrentState is MainState, 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void EnergySpentBeforeARestartIsRefilledByItsTimerWhenTheGameStartsAgain()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                Assert.True(GameData.Instance.CostEnergy(10));
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
                // Stands for the ten minutes passing while the program is closed.
                TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 0, 1);
                // Sleeping past the one-second timer makes it due before the second start, which
                // applies the refill: item03 ends at 8 and the energy timer is still present.
                Thread.Sleep(1100);
                GameRun.StartProgram();
                Assert.Equal(8, GameData.Instance.GetItemInfo("item03").count);
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
                GameRun.EndProgram();
            }
        }
    }
}
