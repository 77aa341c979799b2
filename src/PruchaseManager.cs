/*
 * Handles store and reward callbacks that come back from the Java side. Start stores the instance
 * and, three seconds later, registers this object and PurchaseProductsSuccess with the purchase
 * helper before asking it to add purchases. Each success credits currency or a package by product
 * id, adds VIP points and refreshes an open payment screen. Video rewards store a callback,
 * register OnWatchVideoFinish with the ad bridge and then show the ad.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity;
using org.critterai.nav;
using jalriNor.Excel;
using jalriNor.Cs;
using jalriNor.Legion;

//IAP
public class PruchaseManager : MonoBehaviour
{
    public static PruchaseManager _Instance;

    public System.Action<bool> watchVideoAction;
    public void PurchaseProductsSuccess(string productid)
    {
        Debug.Log("lumo成功购买产品的ID：" + productid);
        if (productid.Contains("item02"))
        {
            // The text after the prefix is the row index, so item023 selects row 3; the credit is
            // count times the VIP diamond_extra, truncated, e.g. 100 × 1.5 = 150.
            int index = int.Parse(productid.Replace("item02", ""));
            Golds info = GameData.Instance.SelectAll<Golds>()[index];
            GameData.Instance.UpdateItemInfo("item02", (int)(info.count * GameData.Instance.GetCurrentVipInfo().diamond_extra), true);

            Singleton<GameContext>.Instance.st_vippoint += info.vip_point;
            if (NGUIManager.Instance.CurrentState is PaymentState)
            {
                NGUIManager.Instance.GetState<PaymentState>().Reset("item02");
            }
        }
        if (productid.Contains("item01"))
        {
            int index = int.Parse(productid.Replace("item01", ""));
            Bucks info = GameData.Instance.SelectAll<Bucks>()[index];
            GameData.Instance.UpdateItemInfo("item01", (int)(info.count * GameData.Instance.GetCurrentVipInfo().diamond_extra), true);

            Singleton<GameContext>.Instance.st_vippoint += info.vip_point;
            if (NGUIManager.Instance.CurrentState is PaymentState)
            {
                NGUIManager.Instance.GetState<PaymentState>().Reset("item01");
            }
        }

        // Package purchases apply the Lto entry under sPurchaseLtoKey, then read it again to show
        // its name and items in the reward screen.
        if (productid.Contains("shop_goldbtn0399") && !productid.Contains("Energy_01"))
        {
            GameData.Instance.UpdateLtoInfo(GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey));
            if (NGUIManager.Instance.CurrentState is PaymentState)
            {
                NGUIManager.Instance.GetState<PaymentState>().Reset("Package");
            }
			LtoInfo info = GameData.Instance.GetLtoInfoByKey(GameData.sPurchaseLtoKey);
			Singleton<DoodleLegion>.Instance.UINext<RewardState>(info.name, GameData.Instance.GetItemInfos(info));
        }
	
	}


    void Start()
    {
        _Instance = this;
        StartCoroutine(AddPurchase());
    }
	
	public void OnShowVideCallBack(System.Action<bool> action)
    {
        Debug.Log("lumo--PruchaseManager--OnShowVideCallBack");

        AndroidJavaClass javaClass = new AndroidJavaClass("org.roid.sharp.ILBridge");
        string objectName = gameObject.name;
        string methodName = "OnWatchVideoFinish";
        string rewardid = "rewardId";
        javaClass.CallStatic("setVideoCompleteCallback", objectName, methodName, rewardid);

        // The action is stored after registering and is not cleared on completion, so it stays set
        // until the next call replaces it.
        watchVideoAction = action;
        MyAdvertisementManager.OnShowVideoAds();
    }
	
	//奖励
	void OnWatchVideoFinish(string id)
    {
        if (watchVideoAction != null)
        {
            Debug.Log("lumo--视频观看成功奖励");
            watchVideoAction (true);
        }
    }

    IEnumerator AddPurchase()
    {
        yield return new WaitForSeconds(3f);

        Debug.Log("lumo--IInAppBillingService--开始补单");
         
		AndroidJavaClass PurchaseHelper = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
		
		// These strings must match this GameObject's name and the success method's name, so
		// renaming either breaks the link.
		PurchaseHelper.SetStatic("purchaseObject", "PruchaseManager");
        PurchaseHelper.SetStatic("purchaseFunction", "PurchaseProductsSuccess");

        PurchaseHelper.CallStatic("addPurchase");
    }
}
