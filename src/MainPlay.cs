/*
 * Tutorial step that highlights the main screen's play panel. When the play button is clicked, it
 * ends the tutorial and loads the Playing scene with the first mission. It is independent, so it
 * keeps its own done flag and frees the back lock when it ends.
 */
using UnityEngine;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Unity;

public class MainPlay: AbsSniperTutorial {

  public override void OnStart() {
    base.OnStart();
    SniperTutorialManager.Instance.Show();
    var go = this.GetState<MainState>().GetCompHolder("mainpanel").GetChild("main_playpanel");
    Copy(go);
    SniperTutorialManager.Instance.ShowGuide(go, -135);
  }

  public override void OnEnd() {
    base.OnEnd();
    SniperTutorialManager.Instance.Hide();
  }

  public override void OnClick(GameObject go, object obj) {
    switch (go.name) {
      case "main_playbutton": {
        // Steps back out of the daily screen before switching to the loading state.
        if (DoodleLegion.Instance.UICurrent() is DailyState) {
          DoodleLegion.Instance.UILast();
        }
        EndTutorial();
        var playingSceneParam = new PlayingSceneParam();
        var missionInfos = GameData.Instance.GetMissionInfos();
        // Always starts the first entry of the mission list.
        playingSceneParam.missionInfo = missionInfos[0];
        DoodleLegion.Instance.UINext<LoadingState>();
        DoodleLegion.Instance.SceneLoadAsync("Playing", "Loading", playingSceneParam);
        SingletonScript<SoundManager>.Instance.PlayEffect("button", false);
        break;
      }
    }
  }

  public override int GetGroup() {
    return GROUP_INDEPENDENT;
  }
}
