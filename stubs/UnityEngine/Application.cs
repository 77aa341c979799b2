// Stand-in for UnityEngine.Application: plain C# replacement, not Unity's code.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// The running program: its folders, the loaded scene and scene loads, quitting, the log
    /// callback. The host sets persistentDataPath (the player's --data folder).
    /// </summary>
    public static class Application
    {
        static string sPersistentDataPath;

        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null)
                cb(condition, stackTrace, type);
        }

        public static void RegisterLogCallback(LogCallback handler) { logMessageReceived += handler; }

        /// <summary>Where PlayerPrefs, the game database and downloads live; the host sets it.</summary>
        public static string persistentDataPath
        {
            get
            {
                if (sPersistentDataPath == null)
                    persistentDataPath = Path.Combine(Path.GetTempPath(), "sniper-data");
                return sPersistentDataPath;
            }
            // Unity's persistentDataPath has no setter; in this stub the host may set it, the path
            // is made absolute and the folder is created, and an unset path falls back to a
            // sniper-data folder under the system temp folder.
            set
            {
                sPersistentDataPath = Path.GetFullPath(value);
                Directory.CreateDirectory(sPersistentDataPath);
            }
        }

        public static string dataPath { get { return Resources.Root; } }

        public static string streamingAssetsPath { get { return Path.Combine(Resources.Root, "StreamingAssets"); } }

        public static string temporaryCachePath { get { return Path.Combine(persistentDataPath, "cache"); } }

        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }

        public static bool isEditor { get { return false; } }

        public static bool isMobilePlatform { get { return false; } }

        public static bool isPlaying { get { return true; } }

        public static string version { get { return "1.0"; } }

        public static string unityVersion { get { return "4.7.2"; } }

        public static string bundleIdentifier { get { return "com.yx.sniperkiller"; } }

        public static int targetFrameRate { get; set; }

        public static bool runInBackground { get; set; }

        public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }

        /// <summary>
        /// Always NotReachable in this stub, whereas Unity reports the device's actual network
        /// state.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

        /// <summary>Set by Quit(); the host stops running frames.</summary>
        public static bool quitRequested { get; private set; }

        /// <summary>
        /// Unity's Quit closes the player, but this stub only sets quitRequested and logs.
        /// </summary>
        public static void Quit()
        {
            quitRequested = true;
            Debug.Log("Application.Quit");
        }

        internal static void ResetQuit() { quitRequested = false; }

        /// <summary>
        /// Unity opens the URL, but this stub only logs it.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }

        public static string loadedLevelName { get { return Engine.LoadedLevelName; } }

        public static int loadedLevel { get { return Engine.LevelIndex(Engine.LoadedLevelName); } }

        public static bool isLoadingLevel { get { return Engine.IsLoadingLevel; } }

        public static int levelCount { get { return Engine.SceneNames.Count; } }

        public static void LoadLevel(string name) { Engine.LoadLevel(name); }

        public static void LoadLevel(int index) { Engine.LoadLevel(Engine.SceneNames[index]); }

        public static AsyncOperation LoadLevelAsync(string levelName) { return Engine.LoadLevel(levelName); }

        public static AsyncOperation LoadLevelAsync(int index) { return Engine.LoadLevel(Engine.SceneNames[index]); }

        public static void LoadLevelAdditive(string name) { Engine.LoadLevel(name, true); }

        public static AsyncOperation LoadLevelAdditiveAsync(string levelName) { return Engine.LoadLevel(levelName, true); }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16
    }

    public enum NetworkReachability
    {
        NotReachable = 0,
        ReachableViaCarrierDataNetwork = 1,
        ReachableViaLocalAreaNetwork = 2
    }

    public enum SystemLanguage
    {
        Chinese = 6,
        English = 10,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42
    }
}
