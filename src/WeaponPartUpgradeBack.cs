/*
 * Back step on the weapon upgrade screen, the same flow as WeaponBuyBack but reading
 * WeaponUpgradeState's top bar. The guide points at the back panel at 45. Either back button name
 * closes the current UI, ends the step and plays the button sound.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;
using jalriNor.Legion;

public class WeaponPartUpgradeBack : AbsSniperTutorial
{
	public WeaponPartUpgradeBack()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<WeaponUpgradeState>().GetCompHolder("main_topbar").GetChild("main_backpanel");
		
		Copy(scrollView);
		
		SniperTutorialManager.Instance.ShowGuide(scrollView, 45);
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();
	}
	
	public override void OnClick(GameObject go, object obj)
	{
		switch(go.name)
		{
		// Both back button names are handled identically.
		case "main_backbutton":
		case "main_backbutton1":
		DoodleLegion.Instance.UILast();
			
		EndTutorial();
			
			SoundManager.Instance.PlayEffect("button");
			
			break;
		}
	}

	/// <summary>
	/// Returns -1, outside the mission groups.
	/// </summary>
	public override int GetGroup ()
	{
		return - 1;
	}
}
