// Stand-in for UnityEngine.Screen, Resolution, ScreenOrientation and SleepTimeout: plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>
    /// The screen of a headless host: a landscape phone of 800 x 480 at 240 dpi until
    /// SetResolution changes the size. Nothing is shown.
    /// </summary>
    public static class Screen
    {
        static int sWidth = 800;
        static int sHeight = 480;
        static bool sFullScreen = true;
        static ScreenOrientation sOrientation = ScreenOrientation.LandscapeLeft;

        public static int width { get { return sWidth; } }

        public static int height { get { return sHeight; } }

        public static float dpi { get { return 240f; } }

        public static bool fullScreen
        {
            get { return sFullScreen; }
            set { sFullScreen = value; }
        }

        /// <summary>Sets the size that width and height report.</summary>
        public static void SetResolution(int width, int height, bool fullscreen)
        {
            SetResolution(width, height, fullscreen, 0);
        }

        public static void SetResolution(int width, int height, bool fullscreen, int preferredRefreshRate)
        {
            if (width > 0)
                sWidth = width;
            if (height > 0)
                sHeight = height;
            sFullScreen = fullscreen;
        }

        /// <summary>The current size at 60 Hz.</summary>
        public static Resolution currentResolution
        {
            get
            {
                Resolution r = new Resolution();
                r.width = sWidth;
                r.height = sHeight;
                r.refreshRate = 60;
                return r;
            }
        }

        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }

        /// <summary>The orientation asked for; AutoRotation reads back as LandscapeLeft.</summary>
        public static ScreenOrientation orientation
        {
            get { return sOrientation; }
            set { sOrientation = value == ScreenOrientation.AutoRotation || value == ScreenOrientation.Unknown ? ScreenOrientation.LandscapeLeft : value; }
        }

        public static bool autorotateToPortrait { get; set; }

        public static bool autorotateToPortraitUpsideDown { get; set; }

        public static bool autorotateToLandscapeLeft { get; set; } = true;

        public static bool autorotateToLandscapeRight { get; set; } = true;

        /// <summary>A SleepTimeout constant or seconds; only kept.</summary>
        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;

        public static bool showCursor { get; set; } = true;

        public static bool lockCursor { get; set; }
    }

    /// <summary>A screen mode: size and refresh rate.</summary>
    public struct Resolution
    {
        public int width { get; set; }

        public int height { get; set; }

        public int refreshRate { get; set; }

        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }

    /// <summary>How the screen is turned.</summary>
    public enum ScreenOrientation
    {
        Unknown = 0,
        Portrait = 1,
        PortraitUpsideDown = 2,
        LandscapeLeft = 3,
        Landscape = 3,
        LandscapeRight = 4,
        AutoRotation = 5
    }

    /// <summary>Values of Screen.sleepTimeout.</summary>
    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
