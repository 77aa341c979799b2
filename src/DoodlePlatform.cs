/*
 * Static bridge from game code to Java methods on the Android activity that Unity runs in. The
 * bridged methods fetch the activity from the UnityPlayer class's currentActivity static field,
 * call a Java method by name with their arguments, and return its result. Any exception from the
 * lookup or the call is logged through Logger.D and swallowed. Callers then get a fixed fallback:
 * false for the ready and showing queries, true for the network check, and "Test" for the id.
 * GetStorageRoot reads a Unity path and does not touch Java.
 */
using UnityEngine;
using System;
using jalriNor.Devs;
using Logger = jalriNor.Devs.Logger;

/**
 * 专门用于调用实现DoodlePlatform的所有接口 
 **/ 
public class DoodlePlatform {

    /// <summary>
    /// Codes are grouped by orientation: landscape values run 1 to 3 and portrait values are 11 and
    /// 12, so the tens digit tells them apart.
    /// </summary>
    public static int LAND_BOTTOM = 1; // 屏幕底部 横向
    public static int LAND_BOTTOM_LEFT = 2; // 屏幕左下 横向
    public static int LAND_TOP_RIGHT = 3; // 屏幕右上 横向
    public static int PORT_BOTTOM = 11; // 屏幕底部 竖向
    public static int PORT_TOP = 12; // 屏幕top 竖向

    #region AutoFill

    /**
     * whether a full screen small video ad is ready.
     */
    public static bool IsFullScreenSmallIsReady()
    {
        try
        {
            // The using blocks dispose both Java references once the call returns.
            using (var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                // The Java method name must match the activity's method exactly; a missing method
                // or a return type mismatch throws and lands in the catch below.
                return activityInstance.Call<bool>("isFullScreenSmallIsReady");
            }
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }

        // Reached only after a failure, so a bridge that cannot be reached reads as no ad ready.
        return false;
    }

    public static bool IsFullScreenSmallIsShowing()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            return activityInstance.Call<bool>("isFullScreenSmallIsShowing");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }

        // Same fallback as the ready check: a failed call reads as nothing showing.
        return false;
    }

    public static bool IsFullScreenShowing()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            return activityInstance.Call<bool>("isFullScreenShowing");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }

        return false;
    }


    #endregion

    #region ADs

    public static void ShowExitAds()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            // Call without a type argument invokes a Java method that returns nothing.
            activityInstance.Call("showExitAds");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }

    public static void HideExitAds()
    {

    }
    #endregion

    #region Main ADs


    public static void ShowAds()
    {
        
    }

    public static void HideAds()
    {

    }

    #endregion

    #region featureview

    public static void ShowFeatureview()
    {
        
    }

	public static void ShowFeatureviewRect(int type)
    {
        
    }

    public static void HideFeatureview()
    {

    }
    #endregion

    public static void SetAdFree(bool adFree)
    {
     
    }
    /**
     * google play或anroidstore支付
     * @param id pay for pay item
     */
    public static void Purchase(int id)
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            // The id goes across as a Java int argument; what it buys is decided on the Java side.
            activityInstance.Call("purchase", id);
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }

    /**
    是否有网络连接
    @return true for has network access.
     */
    public static bool IsNetworkOk()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            return activityInstance.Call<bool>("isNetworkOk");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
        // Unlike the ad queries, a failure here reads as connected, so a failed bridge never
        // reports the device as offline.
        return true;
    }

    public static String GetUuid()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            return activityInstance.Call<string>("getUuid");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
        // A failed call yields the literal "Test" as the id instead of an exception.
        return "Test";
    }

    // 获取图片保存目录
    public static String GetStorageRoot()
    {
        // No Java call here: Unity's persistent data path is read directly, so this needs no
        // catch.
        return Application.persistentDataPath;
    }

    /**
    	 * 打开应用所在市场对应的网址
    	 * 
    	 */
    public static void Rate(String packageName)
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            // packageName is forwarded unchanged as the Java method's single String argument.
            activityInstance.Call("rate", packageName);
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }


    /**
    	 * 
    	 * 更多游戏
    	 */
    public static void MoreGames()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            activityInstance.Call("moreGames");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }


    public static void GetTime()
    {
  
    }


    public static void ClearNotification()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            activityInstance.Call("clearNotification");
        }
        catch (Exception ex)
        {
            Logger.D(ex);

        }
    }

    public static void ShowQuests()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            activityInstance.Call("showQuests");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }

    /**
    	 * 更新所有事件进度，如果任务有绑定该事件ID，则更新任务进度
    	 * @param eventId
    	 * @param incr
    	 */
    public static void UpdateQuest(string eventId, int incr)
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            // Arguments go in the order event id, then increment, so the Java method must take a
            // string followed by an int.
            activityInstance.Call("updateQuest",eventId, incr);
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }

    #region unity ads

    public static void ShowUnityAds()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            activityInstance.Call("showUnityAds");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }
    }

    /**
         * is unity ads is ready
         */
    public static bool IsUnityAdsReady()
    {
        try
        {
            var bridge = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject>("currentActivity");
            return activityInstance.Call<bool>("isUnityAdsReady");
        }
        catch (Exception ex)
        {
            Logger.D(ex);
        }

        // False on failure, as with the other ready checks.
        return false;
  
    }


    #endregion
    #region
    public static void ShowToast (string text)
    {
        
        try {
            var bridge = new AndroidJavaClass ("com.unity3d.player.UnityPlayer");
            var activityInstance = bridge.GetStatic<AndroidJavaObject> ("currentActivity");
            // text is forwarded as the only argument; the toast itself is shown by the Java side.
            activityInstance.Call ("showToast",text);
        } catch (Exception ex) {
            Logger.D (ex);
        }

    }
    #endregion


}
