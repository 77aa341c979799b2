/*
 * Shows a guide dialog built from a GuideInfo passed as the first Reset message. Reset fills the
 * title, text, button label and icon, then starts the GuideBuyWeapon tutorial if it is not done.
 * Clicks on close or action are logged with the guide title and button name, and the action button
 * may open a package payment screen.
 */
using UnityEngine;

using System;



using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Excel;
using jalriNor.Legion;


using jalriNor.Legion.UI;

public class GuideState : AbsSniperDialogState
{
	private GuideInfo guideInfo;
	private NGUICompHolder uiHolder;
	
	public override void Init ()
	{
		AddCompHolder(new NGUICompHolder("guide_01panel", new Vector2(0.5f,0.5f), Vector2.one));
		uiHolder = GetCompHolder("guide_01panel");
	}
	public override void Reset(params object[] messages)
	{
		base.Reset (messages);
		// Any failure while filling the panel is caught and ignored, so the tutorial check below
		// still runs.
		try
		{
			guideInfo = (GuideInfo)messages[0];
			
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_title01").text = guideInfo.title;
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_content01").text = guideInfo.describe;
			uiHolder.GetComponent<UILabel>("guide_01_panel01/guide_01_action/guide_01_action").text = guideInfo.btn_txt;

			NGUIRes.SetSprite(uiHolder.GetComponent<UISprite>("guide_01_panel01/guide_01_icon"), guideInfo.icon);
		}
		catch(Exception)
		{

		}
		//Tutorial
		var t = SniperTutorialManager.Instance.GetOrNew<GuideBuyWeapon>();
		if(!t.IsDone)
		{
			// Input stays locked until the 0.1 second delayed callback unlocks it and starts the
			// tutorial, so the player cannot click away first.
			SingletonScript<NGUIManager>.Instance.IsLocked = true;
			SingletonScript<Handler>.Instance.HandleDelay(()=>{
				SingletonScript<NGUIManager>.Instance.IsLocked = false;
				SniperTutorialManager.Instance.StartTutorial<GuideBuyWeapon>(null);
			},0.1f, true);
		}
		DoodlePlatform.HideFeatureview();
	}

	public override void OnClick (UnityEngine.GameObject go)
	{
		base.OnClick (go);
		switch (go.name)
		{
		case "guide_01_close":
			DoodleLegion.Inst.UILast ();
			FlurryLogger.Inst.GuideInfo(guideInfo.title+ "_" + go.name, go.name);
			break;
		case "guide_01_action01":
			DoodleLegion.Inst.UILast ();

			LtoInfo lto;
			// Only pack types 1 and 2 open a payment screen; any other type just closes the dialog
			// and logs the click.
			switch (guideInfo.pack_type)
			{
			case 1:
			case 2:
				lto = GameData.Instance.GetLtoInfoByKey(guideInfo.btn_action);
				// If no offer matches btn_action, nothing opens, but the click is still logged
				// below.
				if(lto != null)
				{
					lto.Init();
					lto.Offering(true);
					DoodleLegion.Inst.UINext<PaymentState>("Package");
				}
				break;
			}
			FlurryLogger.Inst.GuideInfo(guideInfo.title + "_" + go.name, go.name);
			break;
			default:
				break;
				
		}
	}
		

	
}
