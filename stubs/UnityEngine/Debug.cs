// Stand-in for UnityEngine.Debug: plain C# replacement, not Unity's code.
using System;

namespace UnityEngine
{
    /// <summary>Writes the game's log lines to the console and to Application.logMessageReceived.</summary>
    public static class Debug
    {
        /// <summary>
        /// Fixed at true here; in Unity it is true only in the editor and in development builds.
        /// </summary>
        public static bool isDebugBuild { get { return true; } }

        public static void Log(object message) { Write(message, LogType.Log); }

        public static void Log(object message, Object context) { Write(message, LogType.Log); }

        public static void LogFormat(string format, params object[] args) { Write(string.Format(format, args), LogType.Log); }

        public static void LogWarning(object message) { Write(message, LogType.Warning); }

        public static void LogWarning(object message, Object context) { Write(message, LogType.Warning); }

        public static void LogError(object message) { Write(message, LogType.Error); }

        public static void LogError(object message, Object context) { Write(message, LogType.Error); }

        public static void LogException(Exception exception) { Write(exception, LogType.Exception); }

        public static void LogException(Exception exception, Object context) { Write(exception, LogType.Exception); }

        /// <summary>Lines in the scene view: nothing is drawn here.</summary>
        public static void DrawLine(Vector3 start, Vector3 end) { }

        public static void DrawLine(Vector3 start, Vector3 end, Color color) { }

        public static void DrawLine(Vector3 start, Vector3 end, Color color, float duration) { }

        public static void DrawRay(Vector3 start, Vector3 dir) { }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }

        /// <summary>
        /// Does nothing here; in Unity it pauses the editor's play mode.
        /// </summary>
        public static void Break() { }

        static void Write(object message, LogType type)
        {
            string text = message == null ? "Null" : message.ToString();
            string line = type == LogType.Log ? text : type.ToString().ToLowerInvariant() + ": " + text;
            Console.Out.WriteLine(line);
            Application.RaiseLog(text, type == LogType.Exception ? message.ToString() : "", type);
        }
    }

    public enum LogType
    {
        Error = 0,
        Assert = 1,
        Warning = 2,
        Log = 3,
        Exception = 4
    }
}
