/*
 * Zoom step of mission 1. OnStart hides the skill panel and the real zoom control and leaves a
 * copy to drag. Update waits for the copy's slider to pass 0.1. It then sets the real PlayerZoom
 * slider to 0.5, switches the player to Aim and ends the step one second later. OnEnd shows the
 * real zoom again. The next step is always Mission1Aim.
 */
using jalriNor.Unity;
using jalriNor.Tutorials;
using UnityEngine;

public class Mission1Zoom : Mission1 {

	private UISlider slider;

	public Mission1Zoom()
	{
	}

	/// <summary>
	/// Set on the first frame the 0.1 threshold is crossed, so the zoom change and delayed end run
	/// only once.
	/// </summary>
	private bool handle = false;

	public override void OnStart()
	{
		base.OnStart();
		PlayingState state = GetState<PlayingState>();
		
		SniperTutorialManager.Instance.Show();
		
		SniperTutorialManager.Instance.ShowZoom();
		SniperTutorialManager.Instance.ShowText("拉进放大");
		
		Copy(state.GetCompHolder("play_01panel").GetChild("playing_zoom"));
		state.GetCompHolder("play_01panel").GetChild("play_01_panelskill01").SetActiveRecursively(false);
		// The thumb anchor is changed on the original control before that control is deactivated
		// on the next line.
		state.GetCompHolder("play_01panel").GetComponent<UIAnchor>("playing_zoom/playing_zoomthumb").relativeOffset.y = 0.6f;
		state.GetCompHolder("play_01panel").GetChild("playing_zoom").SetActiveRecursively(false);
		
		slider = copyGo.GetComponent<UISlider>();
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();
		
		GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("playing_zoom").SetActiveRecursively(true);
	}
	
	/// <summary>
	/// Overrides the base Update; unlike Mission2Zoom, this class never registers it with Handler.
	/// </summary>
	public override void Update()
	{
		// Set again on every call, keeping the back lock on for the whole step.
		SingletonScript<NGUIManager>.Instance.lockBack = true;
		
		if (slider.value > 0.1f && !handle)
		{
			handle = true;
			SingletonScript<PlayerZoom>.Instance.slider.value = 0.5f;
			SingletonScript<PlayerZoom>.Instance.slider.ForceUpdate();
			
			GameManager.Instance.playerController.ChangeState(PlayerState.Aim);

			SingletonScript<Handler>.Instance.HandleDelay(()=>
			                                              {
				EndTutorial();
			}, 1);
		}
	}
	
	public override void OnClick(GameObject go, object obj)
	{
		switch(go.name)
		{
		case "playing_zoomthumb":
			
			break;
		}
	}

	public override ITutorial NextTutorial {
	
		get {
				return SniperTutorialManager.Instance.GetOrNew<Mission1Aim>();
			}
		set {
			base.NextTutorial = value;
		}
	}
}
