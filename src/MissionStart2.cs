/*
 * Same flow as MissionStart1: it copies the mission start panel, and a start-button click starts
 * the mission, ends this independent tutorial and plays the button sound.
 */
using UnityEngine;
using jalriNor.Legion;
using jalriNor.Unity;

public class MissionStart2: AbsSniperTutorial {

  public override void OnStart() {
    base.OnStart();
    SniperTutorialManager.Instance.Show();
    var go = GetState<MissionState>().GetCompHolder("missionpanel").GetChild("mission_detail/mission_startpanel");
    Copy(go);
    SniperTutorialManager.Instance.ShowGuide(go, -135);
  }

  public override void OnEnd() {
    base.OnEnd();
    SniperTutorialManager.Instance.Hide();
  }

  public override void OnClick(GameObject go, object obj) {
    switch (go.name) {
      case "mission_startbutton": {
        // Starting the mission comes before EndTutorial, so any callback runs after the start
        // call.
        GetState<MissionState>().MissionStart(true);
        EndTutorial();
        SingletonScript<SoundManager>.Instance.PlayEffect("button", false);
        break;
      }
    }
  }

  public override int GetGroup() {
    return GROUP_INDEPENDENT;
  }
}
