/*
 * Turns on unlimited ammunition for the player's gun, spends one "item05", and sets the skill01P
 * button to the pressed sprite. With no stock it opens PowerUpsBuyState, but only on high-level
 * systems.
 */
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

//无限子弹技能
public class UnlimtCartSkill : AbsSkill
{
    public override void Use(AbsItem user) {
        // user must be an InputPlayerController. A repeat call while isUnlimit is already true
        // returns before anything is read or spent.
        InputPlayerController ipc = user as InputPlayerController;
        if (ipc.gun.isUnlimit) {
            return;
        }
        jalriNor.Excel.ItemInfo l_iti = GameData.Instance.GetItemInfo("item05");

        if (l_iti.count > 0) {
            ipc.gun.isUnlimit = true;
            GameData.Instance.UpdateItemInfo("item05", -1, true);
            GameContext.Instance.st_powerup_used++;

            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UISprite>("play_01_panelskill01/play_01_skill01P/play_01_skilbtn01").spriteName = "bn_skill_01_P";
            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UIImageButton>("play_01_panelskill01/play_01_skill01P/play_01_skilbtn01").normalSprite = "bn_skill_01_P";
        } else {
            if (SysInfoManager.IsSysLevelHigh) {
                DoodleLegion.Instance.UINext<PowerUpsBuyState>("item05");
            }
		}
	}
}
