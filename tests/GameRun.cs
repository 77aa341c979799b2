// Test helper: a fresh stand-in world with a data folder of its own, and the game's log lines.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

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
    }
}
