/*
 * Shows the power-up items from GameData in fixed, numbered panels and sends the player to the buy
 * screen for the one tapped. Init subscribes OnItemInfo to ItemInfo events and Destroy
 * unsubscribes it, so the two calls must stay paired. While subscribed, a change to any of three
 * listed item IDs redraws the panels through Reset.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Legion.Routers.Common;

public class PowerUpsState : AbsSniperPanelState
{
	/// <summary>
	/// Filled by Reset; OnClick indexes it by panel position, so Reset must run before a buy click.
	/// </summary>
	private List<ItemInfo> itemInfos;
	
	public PowerUpsState()
	{
	}
	
	public override void Init()
	{
        Singleton<DoodleLegion>.Instance.EventRegister<ItemInfo>(OnItemInfo);
        
		AddCompHolder(new NGUICompHolder("powerupshoppanel", new Vector2(0.5f, 0.5f), new Vector2(1, 1)));

		AddCompHolder(new TopBarHolder("main_topbar", new Vector2(0.5f, 0.5f), new Vector2(1, 1), false));
	}

	public override void Destroy()
	{
		base.Destroy();

		Singleton<DoodleLegion>.Instance.EventUnregister<ItemInfo>(OnItemInfo);
	}

    /// <summary>
    /// Other item IDs are ignored; this Reset passes no messages, so the top bar is reset with an
    /// empty array.
    /// </summary>
    private void OnItemInfo(ItemInfo itemInfo)
    {
        switch(itemInfo.ID)
        {
            case "item05":
            case "item04":
            case "item06":
                Reset();
                break;
        }
    }
	
	public override void Reset(params object[] messages) 
	{
		base.Reset(messages);

		GetCompHolder("main_topbar").Reset(messages);
		
		itemInfos = GameData.Instance.GetPowerUps();
		// Item i goes to the panel numbered i+1, so item 0 fills powerupshop_itempanel01 and item
		// 2 fills powerupshop_itempanel03.
		for (int i = 0; i < itemInfos.Count; i++)
		{ 
			ResetViewItem(itemInfos[i], GetCompHolder("powerupshoppanel").GetChild("powerupshop_itempanel0" + (i+1)));
		}
	}
	
	public void ResetViewItem(ItemInfo item, GameObject go)
	{
		// The title uses NGUI colour markup, where [00FF00] turns the count green and [-] ends it;
		// a count of 3 shows as the uppercased name followed by a green " x3".
		go.transform.Find("powerupshop_packgetitle01").GetComponent<UILabel>().text = item.name.ToUpper() + "[00FF00] x" + item.count + "[-]";
		go.transform.Find("powerupshop_packgetitle02").GetComponent<UILabel>().text = item.tips;
		NGUIRes.SetSprite(go.transform.Find("powerupshop_packge01").GetComponent<UISprite>(), item.icon);
	}
	
	public override void OnClick(GameObject go)
	{
		base.OnClick(go);
		
		switch (go.name)
		{
		case "powerupshop_goldbtn03":
			// Every panel's buy button has the same name, so the parent panel decides the item;
			// panels 01 to 03 pass that item's ID, and panel 04 opens the buy screen with no ID.
			switch (go.transform.parent.name)
			{
			case "powerupshop_itempanel01":
				Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[0].ID);
				break;
			case "powerupshop_itempanel02":
				Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[1].ID);
				break;
			case "powerupshop_itempanel03":
				Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>(itemInfos[2].ID);
				break;
			case "powerupshop_itempanel04":
				Singleton<DoodleLegion>.Instance.UINext<PowerUpsBuyState>();
				break;
			}
			
			break;
		}
	}

    public override void OnShowAds ()
    {
    }
    
    public override void OnHideAds ()
    {
    }

}
