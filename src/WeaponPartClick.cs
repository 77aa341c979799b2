/*
 * Tutorial step on the weapon upgrade screen. OnStart copies the second style panel and points the
 * guide at it. Clicking the body background selects the "body" part, resets the screen, ends the
 * step and plays the button sound.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;

public class WeaponPartClick : AbsSniperTutorial
{
	public WeaponPartClick()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<WeaponUpgradeState>().GetCompHolder("upgrade_01panel").GetChild("upgrade_01_panel01/upgrade_01_panelstyle02");

		Copy(scrollView);

		SniperTutorialManager.Instance.ShowGuide(scrollView, -135);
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
		case "upgrade_01_bg_body":
		// The part is set before Reset, so the reset screen reflects the "body" choice.
		GetState<WeaponUpgradeState>().SetPart("body");
		GetState<WeaponUpgradeState>().Reset();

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
