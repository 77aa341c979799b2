// Stand-in for UnityEngine.Time: plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>
    /// Simulated time: each frame advances a fixed real step; game time advances that step times
    /// timeScale. Runs are therefore repeatable.
    /// </summary>
    public static class Time
    {
        internal static float sTime;
        internal static float sDeltaTime;
        internal static float sUnscaledTime;
        internal static float sUnscaledDeltaTime;
        internal static float sFixedTime;
        internal static float sLevelLoadTime;
        internal static int sFrameCount;
        static float sTimeScale = 1f;
        static float sFixedDeltaTime = 0.02f;

        public static float time { get { return sTime; } }

        public static float deltaTime { get { return sDeltaTime; } }

        /// <summary>
        /// Returns deltaTime unchanged, with no smoothing, unlike Unity, whose smoothDeltaTime is a
        /// smoothed average.
        /// </summary>
        public static float smoothDeltaTime { get { return sDeltaTime; } }

        public static float unscaledTime { get { return sUnscaledTime; } }

        public static float unscaledDeltaTime { get { return sUnscaledDeltaTime; } }

        /// <summary>
        /// Gives the simulated unscaled time, not wall-clock seconds as in Unity.
        /// </summary>
        public static float realtimeSinceStartup { get { return sUnscaledTime; } }

        public static float timeSinceLevelLoad { get { return sTime - sLevelLoadTime; } }

        public static float fixedTime { get { return sFixedTime; } }

        public static int frameCount { get { return sFrameCount; } }

        public static float maximumDeltaTime { get; set; } = 0.3333333f;

        public static float timeScale
        {
            get { return sTimeScale; }
            set { sTimeScale = value < 0f ? 0f : value; }
        }

        public static float fixedDeltaTime
        {
            get { return sFixedDeltaTime; }
            set { sFixedDeltaTime = value <= 0f ? 0.0001f : value; }
        }
    }
}
