/*
 * Fills each row of a limited-time package shop list from its LtoInfo and keeps each row's
 * countdown text current. ResetView writes name, description, discount, price and icon, and hands
 * the row's click the LtoInfo itself; Update calls UpdateTime every frame over every row. Reset
 * re-sorts and repositions the table after a delay, only while the current state is a PaymentState
 * of type "Package".
 */
using UnityEngine;
using System;
using jalriNor.Excel;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Devs;

/// <summary>
/// 礼包限时商店
/// </summary>
public class LtoInfoAdapter : AbsListAdapter<LtoInfo>
{
    public Transform rootTrans;
    public UITable uiTable;

	public override void ResetView (int index, GameObject view)
	{
		LtoInfo info = GetItem (index);

				Debug.Log ("miraLtoInfoAdapter ResetView更新礼包 =="+index+"价格："+info.price+"数量"+info.price_count);
		info.Init ();
        
        //名字   描述   Vip经验   折扣   按钮价格
		GetChild<UILabel> (view, "shop_packgetitle01").text = info.name;
		GetChild<UILabel> (view, "shop_details").text = info.description;
		GetChild<UILabel> (view, "shop_vip01").text = "VIP 经验+"+ info.vip_point;
		GetChild<UILabel> (view, "shop_panelsale01/shop_sale01").text = info.discount;
		// A price of "USD" shows the amount as plain text with no currency icon; any other price
		// value is used as an item key, and that item's icon is shown as the currency.
		if (info.price.Equals ("USD")) {
						// Compared as text, so only an amount whose ToString is exactly "4.99" is
						// replaced.
						if (info.price_count.ToString().Equals("4.99")) {
								Debug.Log("mira--修改价格为12");
								//修改4.99 美元为12美元
								GetChild<UILabel> (view, "shop_nub03").text = "12";
						} else {
								Debug.Log("mira--价格不为12");
								GetChild<UILabel> (view, "shop_nub03").text = info.price_count.ToString () + "";
						}
						GetChild<UISprite> (view, "shop_gold").enabled = false;
				} else {
						Debug.Log("mira--名字不为USD");
						GetChild<UILabel> (view, "shop_nub03").text = info.price_count.ToString();
						UISprite sp_gold = GetChild<UISprite> (view, "shop_gold");
						sp_gold.enabled = true;
						NGUIRes.SetSprite (sp_gold, GameData.Instance.GetItemInfo (info.price).icon);
				}
		// The click handler receives the whole LtoInfo, not the row index.
		GetChild<NGUIClick>(view,"shop_goldbtn03").obj = info;
		NGUIRes.SetSprite(GetChild<UISprite>(view,"shop_packge01"),info.icon);

		//VIP
        GetChild<UILabel>(view, "shop_vip01").enabled = false;
		GetChild<UISprite>(view, "shop_vipbg").enabled = false;
    }

	void Update()
	{
		UpdateTime();
	}

	//时间
	public void UpdateTime()
	{
		for(int i = 0; i < GetItemCount(); i++){
			// Each row is guarded on its own, so one failing row is logged and the rest still
			// update this frame.
			try{
				UpdateTime(i, GetView(i));
			}catch(Exception e){
				Logger.E(e);
			}		
		}
	}
	
	public void UpdateTime(int index, GameObject view)
	{
		string str = GetItem(index).GetTimeStr();
		// A null or empty time string hides both the time label and its background; any other
		// string shows both again.
		if(string.IsNullOrEmpty(str)){
			GetChild<UIWidget>(view, "shop_time").enabled = false;
            GetChild<UIWidget>(view, "shop_timebg").enabled = false;
			return;
		}
        GetChild<UIWidget>(view, "shop_time").enabled = true;
        GetChild<UIWidget>(view, "shop_timebg").enabled = true;
		GetChild<UILabel>(view, "shop_time").text = "剩余时间:  "  + str;
	}

	
	public override void Reset ()
	{
		Debug.Log("!! LtoInfoAdapter Reset ==");
		base.Reset ();
		Handler.Instance.HandleDelay(() =>
        {
            // Checked when the delay ends, not when Reset runs, so leaving that state within 0.7 s
            // skips the re-sort.
            if ((NGUIManager.Instance.CurrentState is PaymentState) && (NGUIManager.Instance.GetState<PaymentState>().type == "Package"))
            {
				Debug.Log("!! 12345 =====");
                uiTable.sorted = true;
                uiTable.repositionNow = true;
            }
        }, 0.7f, true);
	}

	public override Transform GetTransform ()
	{
		return rootTrans;
	}
}
