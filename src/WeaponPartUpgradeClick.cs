/*
 * Upgrade step on the weapon upgrade screen. OnStart points the guide at the upgrade button and
 * locks the back action. Clicking upgrade runs Upgrade, ends the step and releases the lock. OnEnd
 * queues WeaponPartUpgradeBack only when the upgrade screen was entered from MissionState.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;

public class WeaponPartUpgradeClick : AbsSniperTutorial
{
	public WeaponPartUpgradeClick()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<WeaponUpgradeState>().GetCompHolder("upgrade_01panel").GetChild("upgrade_01_panelbtn01");
		
		Copy(scrollView);
		
		SniperTutorialManager.Instance.ShowGuide(scrollView, -135);

		// Locked until the upgrade button is clicked; only that click path sets lockBack back to
		// false.
		SingletonScript<NGUIManager>.Instance.lockBack = true;
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();
		
		// When the previous state is anything other than MissionState, NextTutorial is left
		// unchanged here.
		if(GetState<WeaponUpgradeState>().LastState is MissionState)
			NextTutorial = SniperTutorialManager.Instance.GetOrNew<WeaponPartUpgradeBack>();
	}
	
	public override void OnClick(GameObject go, object obj)
	{
		switch(go.name)
		{
		case "upgrade_01_goldbtn101":
		GetState<WeaponUpgradeState>().Upgrade();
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
