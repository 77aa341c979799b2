/*
 * Drives full-screen overlay effects from a singleton: a black fade that enables a collider while
 * it plays, top and bottom black bars with their own tweens, and a fake loading bar. Play hands
 * the fade coroutine to the shared Handler rather than running it on this object. The fake loading
 * bar is hidden when the object wakes.
 */
using UnityEngine;

using System.Linq;
using System.Collections;
using System.Collections.Generic;

using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

using jalriNor.Cs;
using jalriNor;
using jalriNor.Async;
using jalriNor.Legion;

public class BlackUIMask : SingletonScript<BlackUIMask> {

    public UISprite us;

    public TweenAlpha ta;

    public BoxCollider bc;

    public UISprite blackTop;
    public UISprite blackBottom;

    public TweenAlpha blackTopTween;
    public TweenAlpha blackBottomTween;

    //fake loading
    public GameObject fakeLoadingGo;
    public UISprite loadingUs;
    public UIAnchor loadingAnchor;

    public override void Awake() {
        base.Awake();
        HideFakeLoading();
    }

    /// <summary>
    /// Returns half the fade tween's duration, so a 1 s tween gives 0.5 s.
    /// </summary>
    public float GetBlackInTime() {
        return ta.duration / 2;
    }

    public void Play() {
        Handler.Instance.StartCoroutineCustom(PlayC());
    }

    public void ShowBlackTopBottom() {
        blackTopTween.ResetToBeginning();
        blackTopTween.enabled = true;
        blackBottomTween.ResetToBeginning();
        blackBottomTween.enabled = true;
        blackTop.enabled = true;
        blackBottom.enabled = true;
    }

    public void HideBlackTopBottom() {
        blackTop.enabled = false;
        blackBottom.enabled = false;
    }

    public void ShowFakeLoading() {
        // Only the "Playing" target takes its progress from NGUIManager.sPlayingProgress; any
        // other target shows a full bar.
        switch (DoodleLegion.Instance.SceneGetTarget()) {
            case "Playing":
                UpdateFakeLoading(NGUIManager.sPlayingProgress);
                break;
            default:
                UpdateFakeLoading(1f);
                break;
        }
        fakeLoadingGo.SetActiveRecursively(true);
    }

    public void HideFakeLoading() {
        fakeLoadingGo.SetActiveRecursively(false);
    }

    public void UpdateFakeLoading(float progress, bool max = false) {
        // With max set, the bar and anchor never move back: at 0.6, a call with 0.4 leaves both at
        // 0.6.
        if (max) {
            loadingUs.fillAmount = Mathf.Max(loadingUs.fillAmount, progress);
            loadingAnchor.relativeOffset.x = Mathf.Max(loadingAnchor.relativeOffset.x, progress);
        } else {
            loadingUs.fillAmount = progress;
            loadingAnchor.relativeOffset.x = progress;
        }
    }

    public IEnumerator PlayC() {
        us.enabled = true;
        bc.enabled = true;
        ta.ResetToBeginning();
        ta.enabled = true;
        // The sprite, collider and tween stay enabled for one full tween duration before they are
        // switched off.
        yield return new WaitForRealSeconds(ta.duration);
        us.enabled = false;
        bc.enabled = false;
        ta.enabled = false;
    }
}
