using System;
using UnityEngine;
using jalriNor.Cs;
using Logger = jalriNor.Devs.Logger;

namespace jalriNor.Unity
{
    /// <summary>
    /// Android system facts read through the Java bridge. The API level is read once and kept;
    /// outside Android, or on any bridge failure, it is 0, so every check answers false.
    /// </summary>
    public class AndroidManager : Singleton<AndroidManager>
    {
        /// <summary>
        /// Last API level of Android 2.3 (Gingerbread, 2.3.3 and later).
        /// </summary>
        private const int API_2_3 = 10;

        /// <summary>
        /// API level of Android 5.0 (Lollipop).
        /// </summary>
        private const int API_5_0 = 21;

        private int sdkInt = -1;

        private AndroidManager()
        {
        }

        /// <summary>
        /// Whether the system is newer than Android 2.3.
        /// </summary>
        public bool IsHigherThan23()
        {
            return GetSdkInt() > API_2_3;
        }

        /// <summary>
        /// Whether the system is newer than Android 5.0.
        /// </summary>
        public bool IsHigherThan50()
        {
            return GetSdkInt() > API_5_0;
        }

        /// <summary>
        /// android.os.Build.VERSION.SDK_INT.
        /// </summary>
        private int GetSdkInt()
        {
            if (sdkInt < 0)
            {
                sdkInt = 0;
                try
                {
                    var version = new AndroidJavaClass("android.os.Build$VERSION");
                    sdkInt = version.GetStatic<int>("SDK_INT");
                }
                catch (Exception ex)
                {
                    Logger.D(ex);
                }
            }
            return sdkInt;
        }
    }
}
