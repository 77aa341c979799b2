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
        /// <summary>Runs the player as a separate program with a script; its output.</summary>
        static string RunPlayer(string dataDir, string script)
        {
            string file = Path.Combine(dataDir, "script.txt");
            Directory.CreateDirectory(dataDir);
            File.WriteAllText(file, script);
            ProcessStartInfo info = new ProcessStartInfo("dotnet", "\"" + typeof(Player.Program).Assembly.Location + "\" --data \"" + dataDir + "\" \"" + file + "\"");
            info.RedirectStandardOutput = true;
            info.UseShellExecute = false;
            using (Process p = Process.Start(info))
            {
                string output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return output;
            }
        }

        static string After(string output, string command)
        {
            return output.Substring(output.LastIndexOf("> " + command, StringComparison.Ordinal));
        }

        [Fact]
        public void TheGameStartsThroughTheLoadingScreenToTheMainMenuWithThePlayersItems()
        {
            string output = RunPlayer(Path.Combine(Path.GetTempPath(), "sniper-start-" + Guid.NewGuid().ToString("N")), "wait 6\nshow\nquit\n");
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
            string first = RunPlayer(dir, "wait 6\ntap main_backbutton\nwait 1\ntap setting_01_ltpanel01/setting_01_onoffbtn1\nwait 0.5\nshow\nquit\n");
            string second = RunPlayer(dir, "wait 6\ntap main_backbutton\nwait 1\nshow\nquit\n");
            foreach (string shown in new[] { After(first, "show"), After(second, "show") })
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
                StartProgram();
                NGUIManager manager = NGUIManager.Instance;
                jalriNor.UI.IUIState main = manager.CurrentState;

                Player.Program.Run("tap main_backbutton");
                Assert.True(RunUntil(() => manager.CurrentState is SettingState, 5));
                Assert.True(manager.GetState("MainState").IsAvailable);
                Assert.True(GameObject.Find("UI Root/Camera/MainState/mainpanel") != null);
                Player.Program.Run("tap setting_01_ltpanel01/setting_01_onoffbtn1");
                Assert.False(Singleton<GameContext>.Instance.setting_music);
                Assert.False(GameObject.Find("SoundManager/bgm_mainpage").GetComponent<AudioSource>().isPlaying);
                Player.Program.Run("tap setting_01_close");
                Assert.True(RunUntil(() => manager.CurrentState is MainState && !manager.IsLocked, 5));

                manager.IsLocked = true;
                DoodleLegion.Instance.UINext<PlayerInfoState>();
                Assert.Same(main, manager.CurrentState);
                manager.IsLocked = false;

                DoodleLegion.Instance.UINext<PlayerInfoState>();
                Assert.True(RunUntil(() => manager.CurrentState is PlayerInfoState && !manager.IsLocked, 5));
                Assert.Same(manager.CurrentState, DoodleLegion.Instance.UICurrent());
                manager.CurrentState.LastState = null;
                DoodleLegion.Instance.UILast();
                Assert.True(RunUntil(() => manager.CurrentState is MainState, 5));
                EndProgram();
            }
        }

        [Fact]
        public void EnergySpentBeforeARestartIsRefilledByItsTimerWhenTheGameStartsAgain()
        {
            using (GameRun run = new GameRun())
            {
                StartProgram();
                Assert.True(GameData.Instance.CostEnergy(10));
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
                // Stands for the ten minutes passing while the program is closed.
                TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 0, 1);
                Thread.Sleep(1100);
                StartProgram();
                Assert.Equal(8, GameData.Instance.GetItemInfo("item03").count);
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("TIMER_ENERGY"));
                EndProgram();
            }
        }

        /// <summary>A new run of the program on the same data folder: no object and no singleton of the last.</summary>
        static void StartProgram()
        {
            EndProgram();
            Player.Program.Start();
            Assert.True(RunUntil(() => NGUIManager.Instance.CurrentState is MainState && !NGUIManager.Instance.IsLocked, 30));
        }

        static void EndProgram()
        {
            Engine.Reset();
            GameData.Clear();
            Fresh<GameContext>.Forget();
            Fresh<DoodleLegion>.Forget();
            Fresh<jalriNor.Unity.Scenes.SceneManager>.Forget();
        }

        /// <summary>Runs frames, giving other threads a little real time, until the condition holds.</summary>
        static bool RunUntil(Func<bool> condition, int realSeconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > realSeconds)
                    return false;
                Engine.Frame();
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Forgets a singleton, as a new run of the program starts without it.</summary>
        sealed class Fresh<T> : Singleton<T> where T : class
        {
            public static void Forget()
            {
                sInstance = null;
            }
        }
    }
}
