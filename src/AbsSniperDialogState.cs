/*
 * An abstract base for dialog states whose only shared behaviour is a click sound: the object
 * named "mission_startbutton" plays the "load" effect and every other clicked object plays
 * "button". Drag, press and hover are ignored, Reset does nothing, and PopOut and PushOut only
 * yield the base coroutines.
 */
#region Using
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.UI;
using jalriNor.UI;
using jalriNor.Unity;
#endregion

public abstract class AbsSniperDialogState : AbsNGUIDialogState
{
	public override void Reset(params object[] messages)
	{
	}

    public override IEnumerator PopOut(IUIState state, params object[] messages)
	{
		yield return base.PopOut(state, messages);
	}

	public override IEnumerator PushOut(IUIState state, params object[] messages)
	{
		yield return base.PushOut(state, messages);
	}

    #region 侦听接口
    public override void OnClick(GameObject go)
    {
        // The sound is chosen by the GameObject's name, so renaming that object in the prefab
        // changes which effect it plays.
        switch (go.name)
        {
            case "mission_startbutton":
                SingletonScript<SoundManager>.Instance.PlayEffect("load", false);
                break;
            default:
                SingletonScript<SoundManager>.Instance.PlayEffect("button", false);
                break;
        }
    }
    public override void OnDrag(GameObject go, Vector2 delta)
    { }
    public override void OnPress(GameObject go, bool pressed)
    { }
    public override void OnHover(GameObject go, bool isOver)
    { }
    #endregion
}
