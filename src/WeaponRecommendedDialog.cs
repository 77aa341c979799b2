/*
 * Tutorial step on the recommend screen. OnStart copies the recommend panel's upgrade button and
 * points the guide at it. Clicking that button runs RecommendState.Upgrade, ends the step and
 * plays the button sound. OnEnd hides the overlay.
 */
using UnityEngine;
using jalriNor.Legion.Routers.Common;
using jalriNor;
using jalriNor.Unity;

public class WeaponRecommendedDialog : AbsSniperTutorial
{
	public WeaponRecommendedDialog()
	{
	}
	
	public override void OnStart()
	{
		base.OnStart();
		
		SniperTutorialManager.Instance.Show();
		
		GameObject scrollView = GetState<RecommendState>().GetCompHolder("recommend_01panel").GetChild("recommend_01_panel01/recommend_01_upgradebtn");
		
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
		case "recommend_01_upgradebtn":
		// The upgrade runs before EndTutorial, so it happens while this step is still active.
		GetState<RecommendState>().Upgrade();
		EndTutorial();
			
		SoundManager.Instance.PlayEffect("button");
			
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
