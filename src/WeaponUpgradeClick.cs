/*
 * Step on the weapon select screen that guides to the gold02 element and locks the back action.
 * Clicking that element's button opens the upgrade screen for the selected weapon, ends the step,
 * plays a sound and unlocks back. The step also counts as done once WeaponPartUpgradeClick is
 * done.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;
using jalriNor.Legion;
using jalriNor.Cs;

public class WeaponUpgradeClick : AbsSniperTutorial
{
	public WeaponUpgradeClick()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();

		GameObject scrollView = GetState<WeaponSelectState>().GetCompHolder("weaponshop_01panel").GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02");

		Copy(scrollView);

		SniperTutorialManager.Instance.ShowGuide(scrollView, -135);

		// Released only in the click handler below.
		SingletonScript<NGUIManager>.Instance.lockBack = true;
	}
	
	public override void OnEnd()
	{
		base.OnEnd();

		SniperTutorialManager.Instance.Hide();
	}

	public override bool IsDone { 
		get {
			// True when this step or WeaponPartUpgradeClick is done, so finishing the later
			// upgrade step also marks this one done.
			return base.IsDone ||
				SniperTutorialManager.Instance.GetOrNew<WeaponPartUpgradeClick>().IsDone;
		}
		set {
			base.IsDone = value;
		}
	}
	
	public override void OnClick(GameObject go, object obj)
	{
		switch(go.name)
		{
		case "weaponshop_01_goldbtn102":
			// Passes the weapon currently held by WeaponSelectState, so the upgrade screen opens
			// for that weapon.
			DoodleLegion.Instance.UINext<WeaponUpgradeState>(GetState<WeaponSelectState>().weaponInfo);

			EndTutorial();

			SoundManager.Instance.PlayEffect("button");

			SingletonScript<NGUIManager>.Instance.lockBack = false;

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
