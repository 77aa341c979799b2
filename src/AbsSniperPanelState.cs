/*
 * Drives full-screen NGUI panels through show and hide transitions. The four transition coroutines
 * wait out the black fade mask, show or hide the panel, toggle ads, and keep NGUIManager's input
 * lock on while a panel is being shown. They act only when the other state is a panel or null.
 * CheckGuideInfo looks up a pending guide entry for the concrete panel type. After a short delay
 * it either attaches a red-point marker to a widget, which OnRedClick later consumes, or opens a
 * guide, offer or recommendation state. The lockInReset field lets a guide scheduled during a show
 * keep the input lock on after the show finishes.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor;
using jalriNor.Unity;
using jalriNor.Excel;
using System.Collections.Generic;
using jalriNor.UI;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.Async;
using Cs = jalriNor.Cs;

public abstract class AbsSniperPanelState : AbsNGUIPanelState
{
    /// <summary>
    /// Optional callback run on each push-in and pop-in, after the panel is active and reset and
    /// before ads are shown.
    /// </summary>
    public Action onIn;
    /// <summary>
    /// Cleared at the start of each show and set by CheckGuideInfo. The show copies it into
    /// NGUIManager.IsLocked at the end, so a guide scheduled during Reset or onIn keeps input
    /// locked until the guide's delayed callback unlocks it.
    /// </summary>
    protected bool lockInReset = false;
    /// <summary>
    /// Realtime timestamp of the last scheduled guide, used to throttle CheckGuideInfo.
    /// </summary>
    private float lastGuideTime = 0;

    /// <summary>
    /// One-shot suppression flag: when set, the next CheckGuideInfo call clears it and does nothing
    /// else.
    /// </summary>
    public bool lockCheckGuideInfo = false;

    /// <summary>
    /// Input stays locked for the whole coroutine, so clicks during the fade are ignored.
    /// Transitions from non-panel states do nothing here.
    /// </summary>
    public override IEnumerator PushIn(IUIState state, params object[] messages)
    {
        if (state is AbsNGUIPanelState || state == null)
        {
            NGUIManager.Instance.IsLocked = true;
            lockInReset = false;
            // Only waits the fade duration; unlike the out transitions, it does not start the mask
            // itself.
            if (IsBlackIn())
            {
                float time = BlackUIMask.Instance.GetBlackInTime();
                yield return new WaitForRealSeconds(time); 
            }

            Active(true);
            Reset(messages);
            if (onIn != null)
            {
                onIn();
            }
            OnShowAds();
            // The previous panel is hidden only after this one is active, with no yield in
            // between. A previous state that is not a sniper panel stays as it is.
            AbsNGUIState lastState = (AbsNGUIState)LastState;
            if (lastState is AbsSniperPanelState)
                lastState.Active(false);
            // Unlocks input unless CheckGuideInfo ran during the reset or onIn and set
            // lockInReset.
            NGUIManager.Instance.IsLocked = lockInReset;
        }
    }

    public abstract void OnShowAds();

    /// <summary>
    /// Starts the black mask and waits its duration, so the panel disappears behind the fade before
    /// ads are hidden and the panel is deactivated.
    /// </summary>
    public override IEnumerator PushOut(IUIState state, params object[] messages)
    {
        if (state is AbsNGUIPanelState || state == null)
        {
            if (IsBlackIn())
            {
                float time = BlackUIMask.Instance.GetBlackInTime();
                BlackUIMask.Instance.Play();
                yield return new WaitForRealSeconds(time);
            }
            OnHideAds();
            Active(false);
        }
    }

    public abstract void OnHideAds();

    /// <summary>
    /// Same sequence as PushIn, used when this panel is revealed again; keep the two in step when
    /// changing either one.
    /// </summary>
    public override IEnumerator PopIn(IUIState state, params object[] messages)
    {
        if (state is AbsNGUIPanelState || state == null)
        {
            NGUIManager.Instance.IsLocked = true;
            lockInReset = false;
            if (IsBlackIn())
            {
                float time = BlackUIMask.Instance.GetBlackInTime();
                yield return new WaitForRealSeconds(time);
            }

            Active(true);
            Reset(messages);
            if (onIn != null)
            {
                onIn();
            }
            OnShowAds();
            AbsNGUIState lastState = (AbsNGUIState)LastState;
            if (lastState is AbsSniperPanelState)
                lastState.Active(false);
            NGUIManager.Instance.IsLocked = lockInReset;
        }
    }

    /// <summary>
    /// Same sequence as PushOut, used when this panel is popped off.
    /// </summary>
    public override IEnumerator PopOut(IUIState state, params object[] messages)
    {
        if (state is AbsNGUIPanelState || state == null)
        {
            if (IsBlackIn())
            {
                float time = BlackUIMask.Instance.GetBlackInTime();
                BlackUIMask.Instance.Play();
                yield return new WaitForRealSeconds(time);
            }
            OnHideAds();
            Active(false);
        }
    }

    /// <summary>
    /// When there is no previous state, or it was the loading screen, falls back to MainState in
    /// the Main scene. The show transitions then hide MainState only if it is a sniper panel. In
    /// other scenes the base value, possibly null, is returned.
    /// </summary>
    public override IUIState LastState
    {
        get
        {
            IUIState state = base.LastState;
            if (state == null || state is LoadingState)
            {
                if (Application.loadedLevelName == "Main")
                    return NGUIManager.Instance.GetState(typeof(MainState).Name);
            }
            return state;
        }
        set
        {
            base.LastState = value;
        }
    }

    /// <summary>
    /// Called by every show transition with its messages; empty here, so panels without parameters
    /// need not override it.
    /// </summary>
    public override void Reset(params object[] messages)
    {
    }

    /// <summary>
    /// Schedules at most one guide step per 5 seconds for this panel type. The real work runs 0.6 s
    /// later and, apart from the Newbie Pack step, only if this panel is still the current state.
    /// </summary>
    public void CheckGuideInfo()
    {
        if (lockCheckGuideInfo)
        {
            lockCheckGuideInfo = false;
            return;
        }

        // Throttle example: a guide scheduled at 8.5 s makes a call at 12.0 s return early (3.5 <
        // 5), while a call at 13.6 s proceeds.
        if (Time.realtimeSinceStartup - lastGuideTime < 5)
            return;

        // Entries are keyed by the concrete subclass name, so each panel type gets its own guides.
        GuideInfo info = GameData.Instance.GetAvailableGuideInfo(GetType().Name);
        if (info != null && !info.isDone)
        {
            lastGuideTime = Time.realtimeSinceStartup;
            NGUIManager.Instance.IsLocked = true;
            lockInReset = true;
            Handler.Instance.HandleDelay(() =>
            {
                NGUIManager.Instance.IsLocked = false;
                if (NGUIManager.Instance.CurrentState == this)
                {
                    // btn_action serves as an LTO key here and, in cases 3 and 4, as a weapon key.
                    // A missing LTO gives null and the pack steps are skipped.
                    LtoInfo newPackInfo = GameData.Instance.GetLtoInfoByKey(info.btn_action);
                    switch (info.pack_type)
                    {
                        // Red-point marker. btn_txt is "holder,child,offsetX,offsetY"; for example
                        // "a,b,0.5,-0.2" anchors the point on child b of holder a at relative
                        // offset (0.5, -0.2). The guide is triggered later, in OnRedClick.
                        case 0:
                            {
                                string[] uiInfo = info.btn_txt.Split(',');
                                GameObject uiComponent = GetCompHolder(uiInfo[0]).GetChild(uiInfo[1]);
                                // Unity names instantiated copies with a "(Clone)" suffix, so this
                                // lookup stops repeated checks from stacking markers.
                                if (uiComponent.transform.Find("redpoint(Clone)") == null)
                                {
                                    GameObject redPointGO = UnityEngine.Object.Instantiate(Resources.Load("UIPrefab/redpoint")) as GameObject;
                                    redPointGO.AddComponent<RedPoint>().obj = info;
                                    // One depth above the target sprite, so the marker draws on
                                    // top.
                                    redPointGO.GetComponent<UISprite>().depth = uiComponent.GetComponent<UISprite>().depth + 1;
                                    UIAnchor anchor = redPointGO.GetComponent<UIAnchor>();
                                    anchor.container = uiComponent;
                                    anchor.relativeOffset.x = float.Parse(uiInfo[2], System.Globalization.CultureInfo.InvariantCulture);
                                    anchor.relativeOffset.y = float.Parse(uiInfo[3], System.Globalization.CultureInfo.InvariantCulture);
                                    redPointGO.transform.parent = uiComponent.transform;
                                    // Registered only when a marker is created; OnRedClick removes
                                    // it again.
                                    UIEventListener.Get(uiComponent).onClick += OnRedClick;
                                }

                            }
                            break;
                        // Cases 1 and 2 take the same path: mark the guide triggered, unlock
                        // input, open the guide state, then start offering the linked pack if one
                        // exists.
                        case 1:
                            {
                                GameData.Instance.TriggerGuideInfo(info);

                                NGUIManager.Instance.IsLocked = false;
                                Cs.Singleton<DoodleLegion>.Instance.UINext<GuideState>(info);
                                if (newPackInfo != null)
                                {
                                    newPackInfo.Init();
                                    newPackInfo.Offering(true);
                                    GameData.Instance.Update(newPackInfo);
                                }
                            }
                            break;
                        case 2:
                            {
                                GameData.Instance.TriggerGuideInfo(info);

                                NGUIManager.Instance.IsLocked = false;
                                Cs.Singleton<DoodleLegion>.Instance.UINext<GuideState>(info);
                                if (newPackInfo != null)
                                {
                                    newPackInfo.Init();
                                    newPackInfo.Offering(true);
                                    GameData.Instance.Update(newPackInfo);
                                }
                            }
                            break;
                        // Shows a weapon recommendation only if the weapon exists, the player owns
                        // none and a linked pack exists. Otherwise the guide is still marked
                        // triggered but nothing opens.
                        case 3:
                            {
                                GameData.Instance.TriggerGuideInfo(info);

                                WeaponInfo recomend = GameData.Instance.GetWeaponInfo(info.btn_action);
                                if (recomend != null && GameData.Instance.GetItemInfo(recomend.ID).count == 0)
                                {
                                    if (newPackInfo != null)
                                    {
                                        newPackInfo.Init();
                                        newPackInfo.Offering(true);
                                        NGUIManager.Instance.IsLocked = false;
                                        Cs.Singleton<DoodleLegion>.Instance.UINext<RecommendWeaponState>(recomend, newPackInfo);
                                    }
                                }
                            }
                            break;
                        // One-time offer for an unowned weapon; unlike case 3, it needs no linked
                        // pack.
                        case 4:
                            GameData.Instance.TriggerGuideInfo(info);

                            WeaponInfo recomend2 = GameData.Instance.GetWeaponInfo(info.btn_action);
                            if (recomend2 != null && GameData.Instance.GetItemInfo(recomend2.ID).count == 0)
                            {
                                NGUIManager.Instance.IsLocked = false;
                                Cs.Singleton<DoodleLegion>.Instance.UINext<OneTimeOfferState>(info, recomend2);
                            }
                            break;
                    }
                }

                // Runs even when this panel is no longer current, so the Newbie Pack guide turns
                // on the Luxury_01 offer whenever that LTO exists.
                if ("Newbie Pack".Equals(info.title))
                {
                    LtoInfo discount = GameData.Instance.GetLtoInfoByKey("Luxury_01");
                    if (discount != null)
                    {
                        discount.is_offering = true;
                        GameData.Instance.Update(discount);
                    }
                }
            }, 0.6f, true);
        }
    }

    /// <summary>
    /// Consumes a marker: triggers its guide and hides the sprite while keeping the object, so the
    /// clone lookup in CheckGuideInfo still blocks a new marker. It may queue a follow-up reset,
    /// then unregisters itself.
    /// </summary>
    private void OnRedClick(GameObject go)
    {
        GameObject redPointGO = go.transform.Find("redpoint(Clone)").gameObject;
        if (redPointGO != null)
        {
            GuideInfo info = (GuideInfo)redPointGO.GetComponent<RedPoint>().obj;
            GameData.Instance.TriggerGuideInfo(info);
            redPointGO.GetComponent<UISprite>().enabled = false;
            if (!string.IsNullOrEmpty(info.btn_action))
            {
                // Here btn_action is "StateName,arg". For WeaponSelectState, the arg is a weapon
                // key passed to that state's Reset 1.2 s later, only if that state is current by
                // then.
                string[] uiInfo = info.btn_action.Split(',');
                switch (uiInfo[0])
                {
                    case "WeaponSelectState":
                        Handler.Instance.HandleDelay(() =>
                        {
                            if (NGUIManager.Instance.CurrentState is WeaponSelectState)
                            {
                                AbsNGUIState state = (AbsNGUIState)NGUIManager.Instance.GetState(uiInfo[0]);
                                state.Reset(GameData.Instance.GetWeaponInfo(uiInfo[1]));
                            }
                        }, 1.2f, true);
                        break;
                }
            }

         }
        UIEventListener.Get(go).onClick -= OnRedClick;
    }

    /// <summary>
    /// Picks the click sound by widget name: the mission start button plays "load", the listed
    /// in-game controls stay silent, and every other widget plays "button".
    /// </summary>
    public override void OnClick(GameObject go)
    {
        switch (go.name)
        {
            case "mission_startbutton":
                SoundManager.Instance.PlayEffect("load", false);
                break;
            case "playing_rotateview":
            case "play_01_change01":
            case "play_01_firebtn01":
            case "playing_zoomthumb":
                break;
            default:
                SoundManager.Instance.PlayEffect("button", false);
                break;
        }
    }

    public override void OnDrag(GameObject go, Vector2 delta)
    {
    }

    public override void OnPress(GameObject go, bool pressed)
    {
    }

    public override void OnHover(GameObject go, bool isOver)
    {
    }

    /// <summary>
    /// Returning false skips the fade waits and mask play in all four transitions.
    /// </summary>
    public virtual bool IsBlackIn()
    {
        return true;
    }
}
