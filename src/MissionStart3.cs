/*
 * Tutorial step on the mission screen. OnStart copies the mission start panel and points the guide
 * at the original panel. Clicking the start button starts the mission, ends the step and plays the
 * button sound. OnEnd hides the overlay.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;

public class MissionStart3 : AbsSniperTutorial
{
	public MissionStart3()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<MissionState>().GetCompHolder("missionpanel").GetChild("mission_detail/mission_startpanel");
		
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
		case "mission_startbutton":
		// The mission is started with true before EndTutorial runs.
		GetState<MissionState>().MissionStart(true);
		
		EndTutorial();

		SoundManager.Instance.PlayEffect("button");
			
		break;
		}
	}

	/// <summary>
	/// Returns -1, keeping this step out of the mission groups 1 and 2.
	/// </summary>
	public override int GetGroup ()
	{
		return - 1;
	}
}
