/*
 * One-shot skill that runs only when the "item06" count is above zero. It gives every initialized
 * AbsManController tagged "Target" the jalriNor/Scan shader with a red _RimColor, spends one item,
 * and sets the skill03P button to the pressed sprite. With no stock it opens PowerUpsBuyState, but
 * only on high-level systems.
 */
using System;
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using UnityEngine;

public class EagleEyeSkill : AbsSkill
{
    public const string EAGLEEYE_SHADER = "jalriNor/Scan";
	bool isUsed = false;

	public bool IsUsed() {
		return isUsed;
	}

    /// <summary>
    /// Nothing in this class clears isUsed, so each instance applies the effect at most once. Below
    /// mid system level the call does nothing.
    /// </summary>
    public override void Use(AbsItem user) {
        if (isUsed) {
            return;
		}
        if (!SysInfoManager.IsSysLevelHighOrMid) return;
        jalriNor.Excel.ItemInfo l_iti = GameData.Instance.GetItemInfo("item06");

        if (l_iti.count > 0) {
            // Set before the loop, so the item is spent even when no target matches.
            isUsed = true;

            for (int i = 0; i < SpawnManager.Instance.spawnItems.Count; i++) {
                // An exception on one spawn item, such as a missing SkinnedMeshRenderer, is caught
                // and the loop moves on to the next.
                try {
                    AbsSpawnItem l_asi = SpawnManager.Instance.spawnItems[i];
                    if (l_asi is AbsManController 
                        && ((AbsManController)l_asi).inited
                        && l_asi.spawnInfo.tag.Equals("Target")) {
                        SkinnedMeshRenderer l_smr = l_asi.GetComponent<SkinnedMeshRenderer>();
                        // Reading material gives this renderer its own material instance, so the
                        // shader change touches only this target.
                        l_smr.material.shader = Shader.Find(EAGLEEYE_SHADER);
                        l_smr.material.SetColor("_RimColor", Color.red);
                    }
                } catch (Exception) {

                }
            }

            GameData.Instance.UpdateItemInfo("item06", -1, true);
            GameContext.Instance.st_powerup_used++;

            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UISprite>("play_01_panelskill01/play_01_skill03P/play_01_skilbtn01").spriteName = "bn_skill_01_P";
            NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").GetComponent<UIImageButton>("play_01_panelskill01/play_01_skill03P/play_01_skilbtn01").normalSprite = "bn_skill_01_P";
        } else {
            if (SysInfoManager.IsSysLevelHigh) {
                DoodleLegion.Instance.UINext<PowerUpsBuyState>("item06");
            }
        }
    }
}
