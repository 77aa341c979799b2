/*
 * Tutorial step that guides the player to the slow-motion button while the skill panel is hidden.
 * Tapping the button turns on infinite hold breath, uses HoldBreathSkill and ends the step 0.2 s
 * later. Its next step is always the Mission2Fire instance from SniperTutorialManager, and ending
 * the step turns infinite hold breath off again.
 */
using UnityEngine;


using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Excel;

using jalriNor.Tutorials;
using jalriNor.Cs;

public class Mission2Hold : Mission2 {

    public Mission2Hold() {
    }

    public override void OnStart() {
        base.OnStart();
        SniperTutorialManager.Instance.Show();
        SniperTutorialManager.Instance.ShowText("屏住呼吸，瞄准更稳定的目标。");
        Copy(GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("play_01_slowmotion01"));
        SniperTutorialManager.Instance.ShowGuide(copyGo, -135);

        GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("play_01_panelskill01").SetActiveRecursively(false);
    }

    public override void OnEnd() {
        base.OnEnd();
        SniperTutorialManager.Instance.Hide();
        HoldBreathSkill.sInfinite = false;
    }

    public override void OnClick(GameObject go, object obj) {
        switch (go.name) {
            case "play_01_slowmotion01":
                HoldBreathSkill.sInfinite = true;
                GameManager.Instance.playerController.UseSkill<HoldBreathSkill>();
                SingletonScript<Handler>.Instance.HandleDelay(()=> {
                    EndTutorial();
                }, 0.2f);
                break;
        }
    }

    public override ITutorial NextTutorial {
        get {
            // The setter still stores into the base, but this getter ignores that stored value.
            return SniperTutorialManager.Instance.GetOrNew<Mission2Fire>();
        }

        set {
            base.NextTutorial = value;
        }
    }
}
