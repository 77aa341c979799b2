/*
 * Rates the device once, lazily, and exposes the level through boolean checks: GetSysLevel runs
 * Init on the first read and caches the result in static fields. Init starts from High and assigns
 * only High or Low, dropping to Low when AndroidManager reports not IsHigherThan23 and either
 * screen side is small.
 */
using UnityEngine;

namespace jalriNor.Unity
{
    public class SysInfoManager
    {
        private static bool sInited = false;

        private static SysLevel sSysLevel;

        public enum SysLevel
        {
            Low = 0,
            Mid = 1,
            High = 2,
        }

        public static SysLevel GetSysLevel
        {
            get
            {
                // sInited is set before Init runs, so Init executes at most once even if it
                // returns early; every later read returns the cached level.
                if (!sInited)
                {
                    sInited = true;
                    Init();
                }
                return sSysLevel;
            }
        }

        public static bool IsSysLevelHighOrMid
        {
            get { return IsSysLevelHigh || IsSysLevelMid; }
        }

        public static bool IsSysLevelHigh
        {
            get { return GetSysLevel == SysLevel.High; }
        }

        public static bool IsSysLevelMid
        {
            get { return GetSysLevel == SysLevel.Mid; }
        }

        //存放机型的名字（samsung GT-S5360）是这两个的，直接设置最低端,hw的所有红米机型
        //Sony ST26i 测试专用
        static string sLowDeviceModels = "samsung GT-S5360,Sony ST26i";

        //希臂核最低端显卡的名字
        static string sLowGraphicsDeviceName =string.Empty;

        //cup的类型，应对没有被想到的情况
        static string sLowProcessorType = "ARMv6-compatible processor";

        private static void Init()
        {
            sSysLevel = SysLevel.High;

            //通过设备的尺寸来初步的判断设备的类型

            //5.0以下的系统判断逻辑
            if (!AndroidManager.Instance.IsHigherThan23())
            {               
                // Example: an 800x1280 screen has width 800, at most 854, so it is rated Low;
                // 1920x1080 passes both tests and stays High.
                if (Screen.width <= 854 || Screen.height <= 480)
                {
                    sSysLevel = SysLevel.Low;
                    return;
                }
            }

            //5.0以上的系统判断逻辑(华为荣耀立4)
            if (!AndroidManager.Instance.IsHigherThan50())
            {
                if (Screen.width > 1280 && Screen.height <= 800)
                {
                    //华为荣耀四测试成功
                }
            }
        }
    }       
}
