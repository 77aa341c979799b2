/*
 * Zoom step of mission 2. OnStart hides the skill panel and the real zoom control, keeps a copy
 * whose slider is read, and registers Update with Handler. Once the copy's slider passes 0.1,
 * Update sets the real PlayerZoom slider to 0.5, switches to Aim and ends the step after 0.5
 * seconds. OnEnd removes Update and shows the real zoom again.
 */
using jalriNor.Unity;
using jalriNor.Tutorials;
using UnityEngine;

public class Mission2Zoom : Mission2 {
	
	private UISlider slider;
	
	public Mission2Zoom()
	{
	}
	
	/// <summary>
	/// Ensures the zoom change and delayed end are scheduled only once, however many frames stay
	/// above 0.1.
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
		state.GetCompHolder("play_01panel").GetComponent<UIAnchor>("playing_zoom/playing_zoomthumb").relativeOffset.y = 0.6f;
		state.GetCompHolder("play_01panel").GetChild("playing_zoom").SetActiveRecursively(false);
		
		slider = copyGo.GetComponent<UISlider>();
		
		SingletonScript<Handler>.Instance.AddUpdateAction(Update);
	}
	
	public override void OnEnd()
	{
		base.OnEnd();
		
		SniperTutorialManager.Instance.Hide();
		
		// Removed here, matching the registration in OnStart.
		SingletonScript<Handler>.Instance.RemoveUpdateAction(Update);
		
		GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("playing_zoom").SetActiveRecursively(true);
	}
	
	void Update()
	{
		SingletonScript<NGUIManager>.Instance.lockBack = true;
		
		if (slider.value > 0.1f && !handle)
		{
			handle = true;
			SingletonScript<PlayerZoom>.Instance.slider.value = 0.5f;
			SingletonScript<PlayerZoom>.Instance.slider.ForceUpdate();
			
			GameManager.Instance.playerController.ChangeState(PlayerState.Aim);
			
			SingletonScript<Handler>.Instance.HandleDelay(()=>
			                                              {
				// Runs after half a second, against one second in Mission1Zoom.
				EndTutorial();
			}, 0.5f);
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
			// Always returns the shared Mission2Aim instance.
			return SniperTutorialManager.Instance.GetOrNew<Mission2Aim>();
		}
		set {
			base.NextTutorial = value;
		}
	}
}
