/*
 * Tutorial step on the weapon select screen. OnStart copies the top bar's back panel and points
 * the guide at it at 45 rather than -135. A click on either back button name closes the current
 * UI, ends the step and plays the button sound.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;
using jalriNor.Legion;

public class WeaponBuyBack : AbsSniperTutorial
{
	public WeaponBuyBack()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<WeaponSelectState>().GetCompHolder("main_topbar").GetChild("main_backpanel");
		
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
		// Both button names are accepted and take the same path.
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
