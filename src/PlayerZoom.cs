/*
 * Drives the shooting HUD: each frame it passes the zoom slider to the player controller and shows
 * magnification and aim distance. Show and Hide methods switch between sniper and assault
 * displays, FireSniper and FireAssault animate shots, Reload hides the crosshair and runs a
 * progress bar, and UpdateCart writes the ammo counter. Coroutines are started on Handler's
 * instance rather than on this component.
 */
using System;
using UnityEngine;
using System.Collections;
using jalriNor.Unity;
using jalriNor.Devs;

public class PlayerZoom : SingletonScript<PlayerZoom>
{
    public UISlider slider;
    public UIWidget scope;
    public UIWidget corssFireSniper;
    public UIWidget crossFireAssualt;
    public UITweener fireTween;
    public UILabel maxCart;
    public UILabel currentCart;
    public UILabel distance;
    public UILabel multiple;
    public UIWidget aimView;
    public UIWidget slowmotion;
    public UIWidget slowmotionP;
    public UIWidget deadglass;
    public UISprite reloading;
    public UISprite reloadingbg;

    private InputPlayerController inputPlayerController;

    public override void Awake()
    {
        base.Awake();
        // The controller is taken once in Awake; if it is null then, Update does nothing.
        inputPlayerController = GameManager.Instance.playerController;
    }
    
    void Update()
    {
        if (inputPlayerController != null)
        {
            inputPlayerController.Zoom(slider.value);
            float baseFov = 40;
            float radio = baseFov / inputPlayerController.realCamera.fov;
            //2~5
            radio = Mathf.Lerp(2, baseFov, (radio - 2) / (5 - 2));

            UpdateMultiple((int)radio);
            UpdateDistance((int)inputPlayerController.GetAimDistance());
        }

    }

    public void ShowAssault()
    {
        crossFireAssualt.enabled = true;
        distance.enabled = false;
        multiple.enabled = false;
    }

    public void HideAssault()
    {
        crossFireAssualt.enabled = false;
    }

    public void ShowSniperScope()
    {
        scope.enabled = true;
        distance.enabled = true;
        multiple.enabled = true;
        corssFireSniper.enabled = false;
        slowmotion.enabled = true;
        // The slow-motion widgets' colliders are switched with them, so they take touches only
        // while the scope shows.
        slowmotion.collider.enabled = true;
        slowmotionP.enabled = true;
        slowmotionP.collider.enabled = true;
    }

    public void HideSniperScope()
    {
        scope.enabled = false;
        distance.enabled = false;
        multiple.enabled = false;
        corssFireSniper.enabled = true;
        slowmotion.enabled = false;
        slowmotion.collider.enabled = false;
        slowmotionP.enabled = false;
        slowmotionP.collider.enabled = false;
    }

    /**
     * 向外开火时调用
     */
    public void FireSniper(float time)
    {
        Handler.Instance.StartCoroutine(FireSniperC(time));
    }

    /// <summary>
    /// Restarts the aim view's scale and rotation tweens over the given time and plays the load
    /// sound a third of the way through, e.g. 0.5 s into a 1.5 s shot.
    /// </summary>
    public IEnumerator FireSniperC(float time)
    {
        if (aimView != null)
        {
            TweenScale ts = aimView.transform.Find("playing_aim_view").GetComponent<TweenScale>();
            ts.duration = time;
            ts.ResetToBeginning();
            ts.enabled = true;
            TweenRotation tr = aimView.GetComponent<TweenRotation>();
            tr.duration = time;
            tr.ResetToBeginning();
            tr.enabled = true;

            yield return new WaitForSeconds(time / 3);
            SingletonScript<SoundManager>.Instance.PlayEffect("load");

        }
    }

    public void FireAssault(float time)
    {
        
        // v is the shot's share of the tween; e.g. time 0.1 with duration 0.5 gives 0.2, so a
        // factor of 0.75 reaches 0.95 and restarts.
        float v = time / fireTween.duration;
        // A tween within one step of its end restarts from the beginning. Each shot steps it back
        // by its share, as far as the tween runs on between shots, so steady fire holds it open.
        if (fireTween.tweenFactor + v > 0.9f)
        {
            fireTween.ResetToBeginning();
            fireTween.enabled = true;
        }
        fireTween.tweenFactor -= v;
    }

    public void UpdateCart(int current, int max, bool isUnlimit)
    {
        try
        {
            if (isUnlimit)
            {
                currentCart.text = "--";
                maxCart.text = "--";
            }else{
                currentCart.text = current.ToString();
                // Limited ammo shows as e.g. "12" and "/30"; unlimited shows "--" in both labels.
                maxCart.text = "/" + max.ToString();
			}
        }
        catch (Exception e)
        {
            Debug.LogException(e);
        }
    }

    public void UpdateDistance(int d)
    {
        distance.text = string.Format("{0}m", d);
    }

    public void UpdateMultiple(int m)
    {
        multiple.text = string.Format("x{0}", m);
    }

    public void Reload(float time)
    {
        // A disabled HUD skips the reload display altogether.
        if (enabled == false) return;
        Handler.Instance.StartCoroutine(ReloadC(time));
    }

    public IEnumerator ReloadC(float time)
    {
        // Only a crosshair that is showing is hidden, and only that one is turned back on after
        // time seconds, if it still exists.
        if (corssFireSniper.enabled)
        {
            corssFireSniper.enabled = false;
            Handler.Instance.HandleDelay(() =>
            {
                if (corssFireSniper != null)
                {
                    corssFireSniper.enabled = true;
                }
            }, time, false);
        }

        if (crossFireAssualt.enabled)
        {
            crossFireAssualt.enabled = false;
            Handler.Instance.HandleDelay(() =>
            {
                if (crossFireAssualt != null)
                {
                    crossFireAssualt.enabled = true;
                }
            }, time, false);
        }

        reloading.enabled = true;
        reloadingbg.enabled = true;
        TweenProgress tweenProgress = reloading.GetComponent<TweenProgress>();
        tweenProgress.duration = time;
        tweenProgress.ResetToBeginning();
        tweenProgress.enabled = true;
        yield return new WaitForSeconds(time);
        // Checked because the sprites may have been destroyed during the wait.
        if (reloading)
            reloading.enabled = false;
        if (reloadingbg)
            reloadingbg.enabled = false;
    }
}
