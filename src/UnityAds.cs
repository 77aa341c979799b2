using UnityEngine;
using System;

public class UnityAds : jalriNor.Unity.SingletonScript<UnityAds>
{
  public static int UNLIMIT = -1;
  public const string TYPE_GOLD = "TYPE_GOLD";
  public const string TYPE_ENERGY = "TYPE_ENERGY";
  public const string TYPE_DOUBLE = "TYPE_DOUBLE";

  public string lastKey = string.Empty;

  public static void ShowUnityAds()
  {
    try
    {
      AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
      AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
      jo.Call("showUnityAds");
    }
    catch(System.Exception e)
    {
      jalriNor.Devs.Logger.D(e);
    }
  }

  public static bool IsUnityAdsReady()
  {
    return true;
  }

  public virtual void ShowUnityAds(string key)
  {
     lastKey = key;
     ShowUnityAds();
  }

  public virtual void UnityAdsError(string str)
  {
  }

  public virtual void UnityAdsFinish(string str)
  {
    #if !UNITY_EDITOR && UNITY_ANDROID
      if(!string.IsNullOrEmpty(lastKey))
      {
        Reward(lastKey);
        SetCurrentCount(lastKey, GetCurrentCount(lastKey) + 1);
      }
    #endif
  }

  public virtual void UnityAdsReady(string str)
  {
  }

  public virtual void UnityAdsStart(string str)
  {
  }

  public bool IsKeyAvailable(string key)
  {
    Debug.Log("!! UnityAds IsKeyAvailable ===");
    return true;
  }

  public int GetCurrentCount(string key)
  {
    return PlayerPrefs.GetInt(key);
  }

  public void SetCurrentCount(string key, int count)
  {
    PlayerPrefs.SetInt(key, count);
  }

  public void Reward(string key)
  {
    jalriNor.Excel.ItemInfo info = GetReward(key);
    switch(key)
    {
       case TYPE_GOLD:
        GameData.Instance.UpdateItemInfo(info.ID, info.count, true);
        jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", info);
         break;
       case TYPE_ENERGY:
         GameData.Instance.UpdateItemInfo(info.ID, info.count, true);
         jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", info);
         break;
       case TYPE_DOUBLE:
         jalriNor.Unity.SingletonScript<NGUIManager>.Instance.GetState<WinState>().HideDoubleReward();
         int total = jalriNor.Unity.SingletonScript<NGUIManager>.Instance.GetState<WinState>().totalReward;
         info.ID = "item01";
         info.count = total;
         info.icon = "UI/2_all_01.im_money";
         GameData.Instance.UpdateItemInfo(info.ID, info.count, true);
         jalriNor.Cs.Singleton<jalriNor.Legion.DoodleLegion>.Instance.UINext<RewardState>("VIDEO REWARD", info);
         break;
    }
  }

  public jalriNor.Excel.ItemInfo GetReward(string key)
  {
    jalriNor.Excel.ItemInfo info = new jalriNor.Excel.ItemInfo();
    switch(key)
    {
       case TYPE_GOLD:
         info.name  = "Gold";
         info.icon  = "UI/2_all_01.im_gold";
         info.ID    = "item02";
         info.count = 1;
         break;
       case TYPE_ENERGY:
         info.name  = "Energy";
         info.icon  = "UI/2_all_01.im_energy";
         info.ID    = "item03";
         info.count = 1;
         break;
       case TYPE_DOUBLE:
         info.name  = "Double Reward";
         info.icon  = "";
         info.ID    = TYPE_DOUBLE;
         info.count = 1;
         break;
    }
    return info;
  }

  public int GetMaxCount(string key)
  {
    switch(key)
    {
       case TYPE_GOLD:
         return UNLIMIT;
       case TYPE_ENERGY:
         return 3;
       case TYPE_DOUBLE:
         return 1;
    }
    return UNLIMIT;
  }

  public void Reset()
  {
    SetCurrentCount(TYPE_GOLD, 0);
    SetCurrentCount(TYPE_ENERGY, 0);
    SetCurrentCount(TYPE_DOUBLE, 0);
  }
}
