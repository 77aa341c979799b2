/*
 * Tutorial step on the guide screen. OnStart shows the overlay, copies the guide panel's action
 * element and points the guide at the original element. Clicking that action closes the current
 * UI, opens weapon selection for the first entry of GetWeaponInfos(1) and ends the step. OnEnd
 * hides the overlay.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;
using jalriNor.Cs;
using jalriNor.Legion;

public class GuideBuyWeapon : AbsSniperTutorial
{
	public GuideBuyWeapon()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<GuideState>().GetCompHolder("guide_01panel").GetChild("guide_01_panel01/guide_01_action");
		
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
		case "guide_01_action01":
		DoodleLegion.Instance.UILast();
			// UILast runs first, so weapon selection opens after the current screen is left.
			DoodleLegion.Instance.UINext<WeaponSelectState>(GameData.Instance.GetWeaponInfos(1)[0]);
		EndTutorial();
			
		break;
		}
	}

	/// <summary>
	/// Returns -1, so this step sits outside the groups 1 and 2 that the mission steps use.
	/// </summary>
	public override int GetGroup ()
	{
		return - 1;
	}
}
