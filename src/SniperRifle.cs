/*
 * Sniper weapon driven by the player controller's state coroutines. Aim, Idle and Reload switch
 * between the hands model and the scope overlay, and Aim and Idle also set the city ambience
 * volume. UseC either leaves the scope or fires through the base coroutine. The magazine count
 * current_cart is shared across these states, and the HUD is refreshed after each change.
 */
using System.Collections;
using UnityEngine;

public class SniperRifle : AbsGunPlayer {
    /// <summary>
    /// Cleared after the first shot, so the scream and Nervous call happen once per instance.
    /// </summary>
    private bool first = true;

    public override float GetHeadShotScale() {
        return 1.2f;
    }

    public override float GetSta() {
        // Mathf.Lerp clamps t to 0..1, so stability 100 gives 1, 60 gives 0.75, and 20 or below
        // gives 0.5.
        var tmp = Mathf.Lerp(1, 0.5f, (100 - weaponInfo.GetStabilityCurrent()) / 80f);
        tmp = jalriNor.Cs.MathfHelper.Range(tmp, 0.5f, 1);
        return tmp;
    }

    public override bool IsBulletTime() {
        return true;
    }

    public override IEnumerator UseC(jalriNor.Sniper.Core.AbsItem user) {
        var controller = (InputPlayerController)user;
        if (IsAvailable()) {
            // Coming from Idle or Reload, the press returns to the previous state instead of
            // firing.
            if (controller.fsmMachine.LastEnum == PlayerState.Idle || controller.fsmMachine.LastEnum == PlayerState.Reload) {
                UIZoom.slider.value = 0.7f;
                controller.LastState();
                if (current_cart <= 0) {
                    // An empty magazine queues a Reload 0.15 seconds after the state change.
                    jalriNor.Unity.SingletonScript<Handler>.Instance.HandleDelay(() => {
                        controller.ChangeState(PlayerState.Reload);
                    }, 0.15f);
                }
            }
            else {
                // Forwards each yield of the base firing coroutine so its waits run inside this
                // one.
                var fire = base.UseC(user);
                while (fire.MoveNext()) {
                    yield return fire.Current;
                }
                UIZoom.UpdateCart(current_cart, weaponInfo.GetCartCurrent(), isUnlimit);
                if (first) {
                    first = false;
                    jalriNor.Unity.SingletonScript<SoundManager>.Instance.PlayEffect("scream");
                    GameManager.Instance.Nervous();
                }
                // With no rounds left the controller goes back to the previous state; otherwise it
                // waits out the fire rate.
                if (current_cart <= 0) {
                    controller.LastState();
                }
                else {
					// The 0.1 floor keeps the wait from vanishing: at timeScale 0.05 the fire rate
					// is multiplied by 0.1.
					yield return new WaitForSeconds(weaponInfo.fire_rate*Mathf.Max(0.1f,Time.timeScale));
                }
            }
        }
        else {
            controller.ChangeState(PlayerState.Reload);
        }
    }

    public override IEnumerator IdleC(jalriNor.Sniper.Core.AbsItem user) {
        var controller = (InputPlayerController)user;
        controller.ShowHands();
        controller.AnimCrossFade("handsFP01_sniper01_idle", 0.3f);
        Show();
        if (UIZoom != null) {
            UIZoom.HideSniperScope();
            UIZoom.UpdateCart(current_cart, weaponInfo.GetCartCurrent(), isUnlimit);
        }
        jalriNor.Unity.SingletonScript<SoundManager>.Instance.GetAudioSource("city").volume = 1;
        yield break;
    }

    public override IEnumerator AimC(jalriNor.Sniper.Core.AbsItem user) {
        var controller = (InputPlayerController)user;
        jalriNor.Unity.SingletonScript<SoundManager>.Instance.PlayEffect("open_scope");
        controller.AnimCrossFade("handsFP01_sniper01_aim", 0.1f);
        // Hides the hands 0.2 seconds before the aim animation ends, then drops the weapon model
        // 0.25 seconds later, before showing the scope.
        yield return new WaitForSeconds(controller.AnimLength("handsFP01_sniper01_aim") - 0.2f);
        controller.HideHands();
        yield return new WaitForSeconds(0.25f);
        Hide();
        UIZoom.ShowSniperScope();
        jalriNor.Unity.SingletonScript<SoundManager>.Instance.GetAudioSource("city").volume = 0.6f;
    }

    public override IEnumerator ReloadC(jalriNor.Sniper.Core.AbsItem user) {
        var controller = (InputPlayerController)user;
        // Higher reload stats give shorter reloads: a stat of 20 gives 1.5 + 800/400 = 3.5
        // seconds.
        var time = 1.5f + 800f / Mathf.Pow(weaponInfo.GetReloadCurrent(), 2);
        if (controller.fsmMachine.LastEnum == PlayerState.Aim) {
            UIZoom.slider.value = 0;
        }
        controller.ShowHands();
        Show();
        UIZoom.HideSniperScope();
        controller.AnimCrossFade("handsFP01_sniper01_reload", 0.1f);
        jalriNor.Unity.SingletonScript<SoundManager>.Instance.PlayEffect("reload");
        UIZoom.Reload(time);
        yield return new WaitForSeconds(time);
        controller.AnimCrossFade("handsFP01_sniper01_idle", 0.3f);
        // The magazine is refilled only after the full wait.
        current_cart = weaponInfo.GetCartCurrent();
        UIZoom.UpdateCart(current_cart, weaponInfo.GetCartCurrent(), isUnlimit);
    }

    public override IEnumerator WalkC(jalriNor.Sniper.Core.AbsItem user) {
        var controller = (InputPlayerController)user;
        controller.AnimCrossFade("handsFP01_assault01_run", 0.1f);
        yield break;
    }

    public override IEnumerator WalkDoneC(jalriNor.Sniper.Core.AbsItem user) {
        yield break;
    }

    public override void OnFire(jalriNor.Sniper.Core.AbsItem user, ShotInfo shotInfo) {

        // Plays the scope fire effect only while rounds remain.
        if (current_cart > 0) {
            UIZoom.FireSniper(weaponInfo.fire_rate);
        }
    }

    public override Vector2 GetDelta(Vector2 delta,float fov) {
        if (fov > 0) {
            // Look input is reduced more at larger positive fov: fov 1 divides delta by 6, while 0
            // or below leaves it unchanged.
            delta /= (1 + fov) * 3;
        }
        return delta;
    }
}
