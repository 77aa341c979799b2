/*
 * Slow-motion skill that narrows the near camera's field of view by 20%, sets Time.timeScale to
 * 0.1, and drains a progress bar. After a delay it restores both, refills the bar over 5, and
 * re-enables the skill after a further 5.
 */
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using UnityEngine;

public class HoldBreathSkill : AbsSkill
{
	bool canUse = true;
    /// <summary>
    /// Static, so the setting applies to every instance.
    /// </summary>
    public static bool sInfinite = false;

	public override void Use(AbsItem user) {
		if (canUse) {
            canUse = false;
            // Base duration of 3 plus the current VIP slowmotion_extra; an extra of 2 gives 5,
            // which also becomes the drain duration.
            float time = 3f + GameData.Instance.GetCurrentVipInfo().slowmotion_extra;

            TweenProgress tp = ((PlayingState)NGUIManager.Instance.GetState("PlayingState")).GetCompHolder("play_01panel")
                                .GetComponent<TweenProgress>("play_01_slowmotion01p");
            tp.from = 1f;
            tp.to = 0f;
            tp.duration = time;
            tp.ResetToBeginning();
            tp.enabled = true;

            InputPlayerController ipc = user as InputPlayerController;
            ipc.UseBullet(true);

            float l_fov = ipc.zoomInNearCamera.fieldOfView;
            // l_fov is kept for the restore: 40 becomes 32, and Mathf.Max keeps the value from
            // going negative.
            ipc.zoomInNearCamera.fieldOfView = Mathf.Max(0, l_fov * 0.8f);
            Time.timeScale = 0.1f;

            SoundManager.Instance.PlayEffect("breath", false);

            // The delay is time * Time.timeScale, read after the scale is set to 0.1, so a
            // duration of 3 passes 0.3. With sInfinite set it passes 99999 instead.
            Handler.Instance.HandleDelay(() =>
            {
                ipc.UseBullet(false);
                ipc.zoomInNearCamera.fieldOfView = l_fov;

                Time.timeScale = 1f;

                tp.from = 0f;
                tp.to = 1f;
                tp.duration = 5f;
                tp.ResetToBeginning();
                tp.enabled = true;

                SoundManager.Instance.StopEffect("breath");

                // canUse stays false for the same 5 that the refill duration uses.
                Handler.Instance.HandleDelay(() =>
                {
                    canUse = true;
                }, 5f, false);
            }, sInfinite ? 99999f : (time * Time.timeScale), false);
		}
	}
}
