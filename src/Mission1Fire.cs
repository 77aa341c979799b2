/*
 * Fire step of mission 1. OnStart copies the fire button, points the guide at the copy and places
 * the target marker over the spawn item that Mission1Aim tracks. Clicking fire restores normal
 * time, switches the player to Fire and ends the step. OnEnd hides the marker and stores 1 under
 * "T_1".
 */
using jalriNor.Unity;
using UnityEngine;

public class Mission1Fire : Mission1
{
	public Mission1Fire()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		SniperTutorialManager.Instance.ShowText("开枪击毙");
		
		Copy(GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("play_01_firebtn01"));
		
		SniperTutorialManager.Instance.ShowGuide(copyGo, -135);
		
		SniperTutorialManager.Instance.target.enabled = true;
		UIAnchor targetAnchor = SniperTutorialManager.Instance.target.GetComponent<UIAnchor>();
		Transform targetTrans = SingletonScript<SpawnManager>.Instance.GetSpawnItem("MissionInfo_01_SpawnInfo_002").transform;
		
		// Computed once rather than every frame, with the same pixel-to-fraction conversion and
		// 3.2 lift as Mission1Aim.
		Vector2 hitPoint = GameManager.Instance.playerController.realCamera.WorldToScreenPoint(targetTrans.transform.position + new Vector3(0,3.2f,0));
		
		hitPoint.x /= Screen.width;
		hitPoint.y /= Screen.height;
		
		targetAnchor.relativeOffset = hitPoint;
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();
		
		SniperTutorialManager.Instance.target.enabled = false;
		
		// GetGroup returns 1 here, so the key is "T_1".
		PlayerPrefs.SetInt("T_" + GetGroup(), 1);
	}

	public override void OnClick(GameObject go, object obj)
	{
		switch (go.name) {
			case "play_01_firebtn01":
			Time.timeScale = 1;
			GameManager.Instance.playerController.ChangeState (PlayerState.Fire);
				
				EndTutorial();
				
				break;
		}
	}
}
