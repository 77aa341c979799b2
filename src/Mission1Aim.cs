/*
 * Aim step of mission 1. OnStart copies the rotate view and forwards drags on the copy to
 * PlayingState.Drag. It also registers Update with Handler, which runs it every frame. Update
 * keeps the target marker over a spawned item and ends the step once a shot hits an
 * AbsManController. OnEnd removes both hooks. The next step is always Mission1Fire.
 */
using jalriNor.Unity;
using jalriNor.Tutorials;
using UnityEngine;

public class Mission1Aim : Mission1
{
	private PlayingState playingState;
	private UIAnchor targetAnchor;
	private Transform targetTrans;
	private InputPlayerController player;

	public Mission1Aim()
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
		targetTrans = SingletonScript<SpawnManager>.Instance.GetSpawnItem("MissionInfo_01_SpawnInfo_002").transform;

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
			// Time stops here and stays stopped until Mission1Fire sets timeScale back to 1 when
			// its fire button is clicked.
			Time.timeScale = 0;
			EndTutorial();
		}

		if(targetTrans != null && targetAnchor != null)
		{
			// WorldToScreenPoint gives pixels; dividing by the screen size gives the 0..1 fraction
			// that relativeOffset uses. On a 1280x720 screen, (640, 540) becomes (0.5, 0.75). The
			// 3.2 lift puts the marker above the item's origin.
			Vector2 hitPoint = player.realCamera.WorldToScreenPoint(targetTrans.transform.position + new Vector3(0,3.2f,0));
			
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
	
		// Always returns the shared Mission1Fire instance from GetOrNew; a value passed to the
		// setter goes to the base but never changes what this getter returns.
		get {
				return SniperTutorialManager.Instance.GetOrNew<Mission1Fire>();
			}
		set {
			base.NextTutorial = value;
		}
	}
}
