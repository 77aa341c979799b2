// Test helper: a fresh stand-in world with a data folder of its own, and the game's log lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using UnityEngine;
using Xunit;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Resets the engine, points persistentDataPath at a new folder and records the log.</summary>
    public sealed class GameRun : IDisposable
    {
        public readonly List<string> Log = new List<string>();
        public readonly string DataDir;

        public GameRun() : this(null) { }

        public GameRun(string dataDir)
        {
            Engine.Reset();
            DataDir = dataDir ?? Path.Combine(Path.GetTempPath(), "sniper-test-" + Guid.NewGuid().ToString("N"));
            Application.persistentDataPath = DataDir;
            Application.logMessageReceived += OnLog;
        }

        void OnLog(string condition, string stackTrace, LogType type)
        {
            lock (Log)
                Log.Add(type == LogType.Log ? condition : type + ": " + condition);
        }

        public List<string> Lines()
        {
            lock (Log)
                return new List<string>(Log);
        }

        public void Dispose()
        {
            Application.logMessageReceived -= OnLog;
            Engine.Reset();
        }

        /// <summary>Runs the player as a separate program with a script; its output.</summary>
        public static string RunPlayer(string dataDir, string script)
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

        public static string After(string output, string command)
        {
            return output.Substring(output.LastIndexOf("> " + command, StringComparison.Ordinal));
        }

        /// <summary>A new run of the program on the same data folder: no object and no singleton of the last.</summary>
        public static void StartProgram()
        {
            EndProgram();
            Player.Program.Start();
            Assert.True(RunUntil(() => NGUIManager.Instance.CurrentState is MainState && NGUIManager.Instance.CurrentState.IsAvailable && !NGUIManager.Instance.IsLocked, 30));
        }

        public static void EndProgram()
        {
            Engine.Reset();
            GameData.Clear();
            Fresh<GameContext>.Forget();
            Fresh<DoodleLegion>.Forget();
            Fresh<jalriNor.Unity.Scenes.SceneManager>.Forget();
            // Parsed win, lose and spawn conditions hold the GameContext they were parsed against.
            ((System.Collections.IDictionary)typeof(GameContextBoolExpression).GetField("sExpDict", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null)).Clear();
        }

        /// <summary>Runs frames, giving other threads a little real time, until the condition holds.</summary>
        public static bool RunUntil(Func<bool> condition, int realSeconds)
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

        /// <summary>Sends a player command (tap NAME, press NAME, drag NAME DX DY, ...).</summary>
        public static bool Run(string command) { return Player.Program.Run(command); }

        // The screens as the player sees them.

        public static NGUIManager Manager { get { return NGUIManager.Instance; } }

        /// <summary>The current screen is in and takes input: not locked, and the one it came from has finished going out.</summary>
        public static bool Settled()
        {
            jalriNor.UI.IUIState state = Manager.CurrentState;
            return !Manager.IsLocked && state.IsAvailable && (state.LastState == null || state.LastState.IsAvailable);
        }

        /// <summary>The screen of type T is up and takes input: not locked, and it and the one below not moving.</summary>
        public static bool Shows<T>() { return Manager.CurrentState is T && Settled(); }

        /// <summary>The active object under the UI camera by its full path, or null.</summary>
        public static GameObject Ui(string path) { return GameObject.Find("UI Root/Camera/" + path); }

        /// <summary>The text of the label under the UI camera by its full path.</summary>
        public static string Text(string path) { return Ui(path).GetComponent<UILabel>().text; }

        /// <summary>An active object of that name or path ending is in the scene (as the player finds what it taps).</summary>
        public static bool Visible(string path) { return Player.Program.FindActive(path) != null; }

        /// <summary>How many of that item the player has.</summary>
        public static int Count(string id) { return GameData.Instance.GetItemInfo(id).count; }

        // A mission played as the player plays it.

        /// <summary>The player's rig in the running mission.</summary>
        public static InputPlayerController Rig { get { return GameManager.Instance.playerController; } }

        /// <summary>Runs frames for that much unscaled time.</summary>
        public static void Frames(float seconds)
        {
            for (float t = 0; t < seconds; t += Engine.FrameStep)
                Engine.Frame();
        }

        public static GameObject Hud(string path)
        {
            return NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetChild(path);
        }

        /// <summary>The mission has started: the player holds the gun at the aim position and may act.</summary>
        public static bool InMission()
        {
            return Application.loadedLevelName == "Playing" && GameObject.Find("_GameManager") != null
                && GameManager.Instance.fsmMachine.CurrentEnum == GameManager.GameState.GameStart
                && !NGUIManager.Instance.IsLocked && Rig.aimPosition != null && Rig.fsmMachine.CurrentEnum == PlayerState.Idle;
        }

        /// <summary>Waits for the mission to start; a wanted briefing is put away by a tap on the view.</summary>
        public static void WaitForMission()
        {
            Assert.True(RunUntil(InMission, 30));
            Wanted wanted = GameManager.Instance.wanted;
            if (wanted != null)
            {
                Assert.True(RunUntil(() => wanted.show && !NGUIManager.Instance.IsLocked, 10));
                Player.Program.Run("tap playing_rotateview");
                Assert.True(RunUntil(() => !wanted.show && !NGUIManager.Instance.IsLocked && Time.timeScale == 1, 10));
            }
        }

        /// <summary>
        /// Starts the game with the mission open and its weapon owned, opens the mission screen on
        /// it as the game does when a mission is left, taps start and waits for the mission.
        /// </summary>
        public static void PlayFromMissionScreen(string id)
        {
            StartFromMissionScreen(id);
            WaitForMission();
        }

        /// <summary>PlayFromMissionScreen up to the tap on start; setup, if given, first changes the mission or the player.</summary>
        public static void StartFromMissionScreen(string id, Action<MissionInfo> setup = null)
        {
            StartProgram();
            MissionInfo mission = GameData.Instance.GetMissionInfos().Find(m => m.ID == id);
            if (setup != null)
                setup(mission);
            mission.is_locked = false;
            GameData.Instance.Update(mission);
            WeaponInfo weapon = GameData.Instance.GetEquipedWeaponInfo(mission.weapon_type);
            if (!weapon.IsOwned())
                GameData.Instance.UpdateItemInfo(weapon.ID, 1);
            DoodleLegion.Instance.UINext<MissionState>(mission);
            OnMissionScreen();
            Player.Program.Run("tap mission_startbutton");
        }

        /// <summary>Waits for the mission screen; a guide hint that opens over it is closed, as a player does.</summary>
        public static void OnMissionScreen()
        {
            Assert.True(RunUntil(() => (NGUIManager.Instance.CurrentState is MissionState || NGUIManager.Instance.CurrentState is GuideState) && !NGUIManager.Instance.IsLocked, 10));
            if (NGUIManager.Instance.CurrentState is GuideState)
                Player.Program.Run("tap guide_01_close");
            Assert.True(RunUntil(() => NGUIManager.Instance.CurrentState is MissionState && !NGUIManager.Instance.IsLocked, 10));
        }

        /// <summary>
        /// Presses the fire button for a moment and lets go. NGUI's camera then tells the button,
        /// released under the pointer, that the pointer is over it: that ends the sniper's Fire.
        /// </summary>
        public static void Fire()
        {
            Player.Program.Run("press play_01_firebtn01");
            Frames(0.1f);
            Player.Program.Run("release play_01_firebtn01");
            UICamera.Hover(Hud("play_01_firebtn01"), true);
            UICamera.Hover(Hud("play_01_firebtn01"), false);
        }

        /// <summary>
        /// Drags the view (or the tutorial's copy of it) by those angles, right and up: a drag is
        /// scaled by 20 / 240 dpi and by the view's drag scale at its field of view.
        /// </summary>
        public static void Turn(float right, float up, string view = "playing_rotateview")
        {
            float pixels = 12 / (Rig.realCamera.fieldOfView / 24 - 0.033f);
            Player.Program.Run(string.Format(CultureInfo.InvariantCulture, "drag {0} {1} {2}", view, right * pixels, up * pixels));
        }

        /// <summary>The player is in that state and no change is under way or waiting.</summary>
        public static bool Settled(PlayerState state)
        {
            return Rig.fsmMachine.CurrentEnum == state && Rig.fsmMachine.changingState == null && Rig.fsmMachine.waitForChangeStates.Count == 0;
        }

        /// <summary>Scopes in with the sniper's first press and waits until aiming has settled.</summary>
        public static void ScopeIn()
        {
            Fire();
            Assert.True(RunUntil(() => Settled(PlayerState.Aim) && PlayerZoom.Instance.scope.enabled, 10));
        }

        /// <summary>Forgets a singleton, as a new run of the program starts without it.</summary>
        internal sealed class Fresh<T> : Singleton<T> where T : class
        {
            public static void Forget()
            {
                sInstance = null;
            }
        }
    }
}
