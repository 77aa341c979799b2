/*
 * Purchase step on the weapon select screen. OnStart shows the gold01 element, hides gold02 and
 * points the guide at gold01. A click on either gold button name ends the step, grants
 * WeaponInfo_01, takes 3000 from item01, plays a sound and an effect, and resets the screen for
 * that weapon. OnEnd queues WeaponBuyBack as the next step.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;

public class WeaponBuyClick : AbsSniperTutorial
{
	public WeaponBuyClick()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();

		// gold01 is forced visible and gold02 hidden, so the guide only points at gold01;
		// WeaponUpgradeClick later guides to gold02.
		GetState<WeaponSelectState>().GetCompHolder("weaponshop_01panel").GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01").SetActiveRecursively(true);
		GetState<WeaponSelectState>().GetCompHolder("weaponshop_01panel").GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold02").SetActiveRecursively(false);
		
		GameObject scrollView = GetState<WeaponSelectState>().GetCompHolder("weaponshop_01panel").GetChild("weaponshop_01_panelbtn01/weaponshop_01_panelgold01");
		
		Copy(scrollView);
		
		SniperTutorialManager.Instance.ShowGuide(scrollView, -135);
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();

		// Assigned on every end, so WeaponBuyBack always follows this step.
		NextTutorial = SniperTutorialManager.Instance.GetOrNew<WeaponBuyBack>();
	}
	
	public override void OnClick(GameObject go, object obj)
	{
		switch(go.name)
		{
		case "weaponshop_01_goldbtn101":
		case "weaponshop_01_goldbtn1012":
			EndTutorial();

			GameData.Instance.UpdateItemInfo("WeaponInfo_01", 1, true);
			GameData.Instance.UpdateItemInfo("item01", -3000, true);
			
			SoundManager.Instance.PlayEffect("button");

			GameObject fx_upgrade_01 = ResourcesProvider.Instantiate<GameObject>("Effect/FX_upgrade_01");
			
			// The rotation turns the local offset (0, 0, 0.5) into half a unit along the camera's
			// forward. For a camera at (0, 1, 0) facing +x, the result is (0.5, 1, 0).
			Vector3 targetHitPoint = SingletonScript<GunCamera>.Instance.transform.position + SingletonScript<GunCamera>.Instance.transform.rotation * new Vector3(0,0,0.5f);
			
			fx_upgrade_01.transform.position = targetHitPoint;
			// Parented only after the world position is set, so the effect stays fixed relative to
			// the camera.
			fx_upgrade_01.transform.parent = SingletonScript<GunCamera>.Instance.transform;

				// Reset is called with the weapon just granted, so the screen shows WeaponInfo_01
				// after the purchase.
				SingletonScript<NGUIManager>.Instance.GetState<WeaponSelectState>().Reset(GameData.Instance.GetWeaponInfo("WeaponInfo_01"));
			break;
		}
	}

	public override int GetGroup ()
	{
		return - 1;
	}
}
