/*
 * Aim step of mission 2, the same flow as Mission1Aim. Drags on the copied rotate view go to
 * PlayingState.Drag, and Update, registered with Handler, tracks a mission 2 spawn item. The step
 * freezes time and ends when a shot hits an AbsManController. OnEnd removes both hooks. The next
 * step is always Mission2Hold.
 */
using jalriNor.Unity;
using jalriNor.Tutorials;
using UnityEngine;

public class Mission2Aim : Mission2
{
	private PlayingState playingState;
	private UIAnchor targetAnchor;
	private Transform targetTrans;
	private InputPlayerController player;

	public Mission2Aim()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		playingState = GetState<PlayingState>();
		
		SniperTutorialManager.Instance.Show();
		
		SniperTutorialManager.Instance.ShowDrag();
		SniperTutorialManager.Instance.ShowText("瞄准目标");
		
		Copy(playingState.GetCompHolder("play_01panel").GetChild("playing_rotateview"));
		
		UIEventListener.Get(copyGo).onDrag += OnDrag;
		
		SingletonScript<Handler>.Instance.AddUpdateAction(Update);
		SniperTutorialManager.Instance.target.enabled = true;
		
		targetAnchor = SniperTutorialManager.Instance.target.GetComponent<UIAnchor>();
		targetTrans = SingletonScript<SpawnManager>.Instance.GetSpawnItem("MissionInfo_02_SpawnInfo_002").transform;

		player = GameManager.Instance.playerController;
	}
	
	public override void OnEnd()
	{
		UIEventListener.Get(copyGo).onDrag -= OnDrag;
		
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();

	   SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
	}
	
	void Update()
	{
		ShotInfo shotInfo = GameManager.Instance.playerController.shotInfo;
		
		if(shotInfo != null && shotInfo.target is AbsManController)
		{
			// Time stops here until a later step sets timeScale back.
			Time.timeScale = 0;
			EndTutorial();
		}

		if(targetTrans != null && targetAnchor != null)
		{
			// Pixels are divided by the screen size to give a 0..1 offset. A point at (320, 180)
			// on a 1280x720 screen becomes (0.25, 0.25). The lift here is 3 units, not 3.2 as in
			// mission 1.
			Vector2 hitPoint = player.realCamera.WorldToScreenPoint(targetTrans.transform.position + new Vector3(0,3,0));
			
			hitPoint.x /= Screen.width;
			hitPoint.y /= Screen.height;
			
			targetAnchor.relativeOffset = hitPoint;
		}
	}
	
	public override void OnClick(GameObject go, object obj)
	{
	}
	
	public void OnDrag(GameObject go, Vector2 delta)
	{
		switch(go.name)
		{
		case "playing_rotateview":
			
			playingState.Drag(delta);
			break;
		}
	}

	public override ITutorial NextTutorial {
	
		get {
				// Always returns the shared Mission2Hold instance; the setter's value goes to the
				// base and is not returned here.
				return SniperTutorialManager.Instance.GetOrNew<Mission2Hold>();
			}
		set {
			base.NextTutorial = value;
		}
	}
}
