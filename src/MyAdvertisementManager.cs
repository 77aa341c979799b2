/*
 * Static ad triggers that log the request, build a handle to the Java bridge class and call one of
 * its static load methods for interstitial, banner, reward or interstitial-video ads. Methods
 * taking indexborder show the ad only by chance, while the others always call through.
 */
using UnityEngine;

public class MyAdvertisementManager
 {
    public static void OnShowInnerAds(int indexborder)
     {
         Debug.Log("lumo--弹出插屏广告：" + indexborder);
         // Random.Range over ints gives 0 to 9, so indexborder is a chance in tenths: 3 shows the
         // ad 30 percent of the time, 0 or less never, and 10 or more always.
         if (Random.Range(0, 10) < indexborder)
         {
             AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

            _LocalAppUtil.CallStatic("mediaLoadInter");
        }
    }

    /// <summary>
    /// istop only appears in the log; the banner call takes no argument.
    /// </summary>
    public static void OnShowBannerAds(bool istop)
    {
        Debug.Log("lumo--弹出Banner广告：" + istop);

        AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

       _LocalAppUtil.CallStatic("mediaLoadBanner");
   }

    public static void OnShowNativeAds(int indexborder)
    {
        Debug.Log("lumo--弹出插屏2广告：" + indexborder);

        AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");
        _LocalAppUtil.CallStatic("mediaLoadInter");
    }
    /// <summary>
    /// Returns whatever integer getMediaFlag yields on the bridge.
    /// </summary>
    public static int OnGetMediaFlag()
    {
        AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");
        return _LocalAppUtil.CallStatic<int>("getMediaFlag");
    }
    public static void OnShowVideoAds()
    {
        Debug.Log("lumo--弹出视频广告：");
        AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

        _LocalAppUtil.CallStatic("mediaLoadReward");
    }

    public static void OnShowConfirmVideoAds()
    {
        Debug.Log("lumo--弹出视频广告：");
        AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

        _LocalAppUtil.CallStatic("mediaLoadConfirmVideo");

    } 

    public static void OnShowVideoAds(int indexborder)
     {
         Debug.Log("lumo--弹出激励视频广告：" + indexborder);
         if (Random.Range(0, 10) < indexborder)
         {
             AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

             _LocalAppUtil.CallStatic("mediaLoadVideo");
         }
     }

    public static void OnShowScreenVideoAds(int indexborder)
    {
        Debug.Log("lumo--弹出插屏视频广告：" + indexborder);
        if (Random.Range(0, 10) < indexborder)
        {
            AndroidJavaClass _LocalAppUtil = new AndroidJavaClass("org.roid.sharp.ILBridge");

            _LocalAppUtil.CallStatic("mediaLoadInterVideo");
        }
    }
}
