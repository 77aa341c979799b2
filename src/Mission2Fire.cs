/*
 * Tutorial step that points at the fire button. When the button is tapped, it ends itself, sets
 * the time scale to 1 and puts the player into the Fire state. Ending the step stores a completion
 * flag in PlayerPrefs.
 */
using UnityEngine;


using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Excel;

using jalriNor.Tutorials;
using jalriNor.Cs;

public class Mission2Fire : Mission2 {

    private PlayingState playingState;
    private GameObject dragGo;

    public Mission2Fire() {
    }

    public override void OnStart() {
        base.OnStart();
        SniperTutorialManager.Instance.Show();

        // The black background is turned off here, unlike the other steps, which keep the one Show
        // enables.
        SniperTutorialManager.Instance.blackBg.gameObject.SetActiveRecursively(false);
        SniperTutorialManager.Instance.ShowText("开枪击毙");

        playingState = GetState<PlayingState>();
        var go = playingState.GetCompHolder("play_01panel").GetChild("play_01_firebtn01");
        Copy(go);
        SniperTutorialManager.Instance.ShowGuide(copyGo, -135);
    }

    public override void OnEnd() {
        base.OnEnd();
        SniperTutorialManager.Instance.Hide();

        // Marks this step's group as completed under "T_" plus the group number.
        PlayerPrefs.SetInt("T_" + GetGroup(), 1);
    }

    public override void OnClick(GameObject go, object obj) {
        switch (go.name) {
            case "play_01_firebtn01":
                EndTutorial();

                Time.timeScale = 1f;
                GameManager.Instance.playerController.ChangeState(PlayerState.Fire);
                break;
        }
    }

    public void OnDrag(GameObject go, Vector2 delta) {
        switch (go.name) {
            case "playing_rotateview":
                // This uses the PlayingState cached in OnStart, so OnStart must have run before
                // drags arrive.
                playingState.Drag(delta);
                break;
        }
    }
}
