/*
 * Shows one limited-time offer (LtoInfo) passed as the first Reset message, with a countdown
 * label. Init registers Update with Handler, and Destroy removes it. Between them, Update
 * refreshes the time text each frame once Reset has bound the offer and found the label. Reset
 * also links the offer to its background timer, shows or hides the VIP and icon parts, and
 * attaches the offer to the buy button. The buy button closes this dialog and opens PaymentState
 * with "Package".
 */
using UnityEngine;
using System;

using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Legion.UI;
using jalriNor.Legion;

public class RecommendPackageState:AbsSniperDialogState
{
	private NGUICompHolder uiHolder;
	private LtoInfo item;
	private UILabel timeLabel;

	public RecommendPackageState ()
	{

	}
	public override void Init ()
	{
		AddCompHolder(new NGUICompHolder("recommendpackage_01panel", new Vector2(0.5f,0.52f), Vector2.one));
		uiHolder = GetCompHolder("recommendpackage_01panel");
		// This registration is paired with the removal in Destroy; without that removal Handler
		// would keep calling Update after the dialog is gone.
		SingletonScript<Handler>.Instance.AddUpdateAction(Update);
	}

	public override void Destroy ()
	{
		base.Destroy ();

		SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
	}

	private void Update()
	{
		// Update can run before the first Reset, when item and timeLabel are still null, so both
		// are checked.
		if(item != null && timeLabel != null)
		{
			timeLabel.text = item.GetTimeStr();
		}
	}
	public override void Reset(params object[] messages)
	{
		Debug.Log("!! RecommendPackageState Reset ===="); 
		base.Reset (messages);

		item = (LtoInfo)messages[0];
		item.Init ();

		// The timer is looked up by offer key, so key "abc" uses "TIMER_LTO_abc".
		item.bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_LTO_"+item.key);

		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_packgetitle01").text = item.name;
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_details").text = item.description;
		// With vip_point 50 this label reads "VIP 经验+50".
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").text = "VIP 经验+"+item.vip_point;
		uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_panelsale01/shop_sale01").text = item.discount;

		// The VIP label and its background show only when vip_point is above zero; zero or less
		// hides both.
		if ( item.vip_point > 0) {
			uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").enabled = true;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_vipbg").enabled = true;
		} else {
			uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_vip01").enabled = false;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_vipbg").enabled = false;
		}

		// With no icon, shop_packge00 is shown at offset 0.7 and shop_packge000 is hidden. With an
		// icon, shop_packge00 is moved to 0.30 and hidden, and shop_packge000 is shown.
		if (String.IsNullOrEmpty (item.icon)) 
		{
			uiHolder.GetComponent<UIAnchor>("recommend_01_panel01/shop_itempanel01/shop_packge00").relativeOffset.x = 0.7f;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge00").enabled = true;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge000").enabled = false;
		} 
		else 
		{
			uiHolder.GetComponent<UIAnchor>("recommend_01_panel01/shop_itempanel01/shop_packge00").relativeOffset.x = 0.30f;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge00").enabled = false;
			uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge000").enabled = true;
		}

		// The buy button carries the offer, so its click handler can read which offer was chosen.
		uiHolder.GetComponent<NGUIClick>("recommend_01_panel01/shop_itempanel01/shop_goldbtn03").obj = item;

		NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("recommend_01_panel01/shop_itempanel01/shop_packge01"), item.icon);

		// The label is bound last in Reset, so Update starts showing the countdown only after the
		// offer is set up.
		timeLabel = uiHolder.GetComponent<UILabel>("recommend_01_panel01/shop_itempanel01/shop_time");

		//禮物聲音
		SingletonScript<SoundManager>.Instance.PlayEffect("collect_gift", false);
		DoodlePlatform.HideFeatureview();
	}
	
	public override void OnClick (GameObject go)
	{
		base.OnClick (go);
		switch (go.name)
		{
		case "recommend_01_close":
			DoodleLegion.Inst.UILast ();
			break;

		case "shop_goldbtn03":
            DoodleLegion.Inst.UILast();
            DoodleLegion.Inst.UINext<PaymentState>("Package");
			break;


		default:
			break;
		}
	}
	
}
