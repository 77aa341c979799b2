/*
 * Turns on exploding shots for the player's gun, spends one "item04", and sets the skill02P button
 * to the pressed sprite. With no stock it opens PowerUpsBuyState, but only on high-level systems.
 */
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class ExplodeBulletSkill : AbsSkill
{
    public override void Use(AbsItem user) {
        // user must be an InputPlayerController. A repeat call while isExplode is already true
        // returns before anything is read or spent.
        InputPlayerController ipc = user as InputPlayerController;
        if (ipc.gun.isExplode) {
            return;
        }
        jalriNor.Excel.ItemInfo l_iti = GameData.Instance.GetItemInfo("item04");


        if (l_iti.count > 0) {
            ipc.gun.isExplode = true;
            GameData.Instance.UpdateItemInfo("item04", -1, true);
            GameContext.Instance.st_powerup_used++;

            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UISprite>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").spriteName = "bn_skill_01_P";
            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UIImageButton>("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").normalSprite = "bn_skill_01_P";
        } else {
            if (SysInfoManager.IsSysLevelHigh) {
                DoodleLegion.Instance.UINext<PowerUpsBuyState>("item04");
            }
		}
	}
}
