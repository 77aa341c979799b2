/*
 * Tutorial that points at the play_01_skill01P slot and shows a text from GameContext. A click on
 * "play_01_skilbtn01" uses UnlimtCartSkill, ends the tutorial and plays the button sound.
 */
using UnityEngine;


using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Excel;

using jalriNor.Tutorials;
using jalriNor.Cs;

public class SkillUnlimitCart : AbsSniperTutorial {

    public SkillUnlimitCart() {
    }

    public override void OnStart() {
        base.OnStart();

        SniperTutorialManager.Instance.Show();
        SniperTutorialManager.Instance.ShowText(GameContext.Instance.txt_itemtutorial_03);

        Copy(GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("play_01_panelskill01/play_01_skill01P"));
        // The -135 rotation selects the (0.4, 0.6) arrow tween target in ShowGuide.
        SniperTutorialManager.Instance.ShowGuide(copyGo, -135);
    }

    public override void OnEnd() {
        base.OnEnd();
        SniperTutorialManager.Instance.Hide();
    }

    public override void OnClick(GameObject go, object obj) {
        switch (go.name) {
            case "play_01_skilbtn01":
                GameManager.Instance.playerController.UseSkill<UnlimtCartSkill>();
                EndTutorial();
                SoundManager.Instance.PlayEffect("button");
                break;
        }
    }

    public override int GetGroup() {
        // Returns -1 in place of the base group number.
        return -1;
    }
}
