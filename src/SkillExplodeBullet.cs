/*
 * Tutorial that points at the play_01_skill02P slot and shows a text from GameContext. A click on
 * "play_01_skilbtn01" uses ExplodeBulletSkill, ends the tutorial and plays the button sound.
 */
using UnityEngine;


using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Excel;

using jalriNor.Tutorials;
using jalriNor.Cs;

public class SkillExplodeBullet : AbsSniperTutorial {

    public SkillExplodeBullet() {
    }

    public override void OnStart() {
        base.OnStart();

        SniperTutorialManager.Instance.Show();
        SniperTutorialManager.Instance.ShowText(GameContext.Instance.txt_itemtutorial_02);

        Copy(GetState<PlayingState>().GetCompHolder("play_01panel").GetChild("play_01_panelskill01/play_01_skill02P"));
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
                GameManager.Instance.playerController.UseSkill<ExplodeBulletSkill>();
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
