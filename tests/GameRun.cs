// Test helper: a fresh stand-in world with a data folder of its own, and the game's log lines.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using jalriNor.Cs;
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
