/*
 * Singleton that relays UI input to subscribers. UIEvent components call HandleAction, and press
 * and drag sources call HandlePressed and HandleDrag; each call goes to the handlers attached
 * through the matching event.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.UI;

public class UIActionHandler : SingletonScript<UIActionHandler> { 
    public delegate bool OnHandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent);

    /// <summary>
    /// Becomes true only when the instance being destroyed is sInstance; nothing shown here resets
    /// it.
    /// </summary>
    public static bool sIsDestroyed;
    OnHandleAction handleActionCallback;
    /// <summary>
    /// The custom accessors keep the delegate private, so only this class can invoke it. Every
    /// handler in the chain runs, and the returned bool is the last handler's.
    /// </summary>
    public event OnHandleAction onHandleAction {
        add { handleActionCallback += value; }
        remove { handleActionCallback -= value; }
    }

    public delegate void OnPressed(GameObject go, bool pressed);

    OnPressed pressedCallback;
    public event OnPressed onPressed {
        add { pressedCallback += value; }
        remove { pressedCallback -= value; }
    }

    public delegate void OnDrag(GameObject go, Vector2 drag);

    OnDrag dragCallback;
    public event OnDrag onDrag {
        add { dragCallback += value; }
        remove { dragCallback -= value; }
    }

    public virtual void OnDestroy() {
        if (this == sInstance) {
            sIsDestroyed = true;
        }
    }
    
    public void HandlePressed(GameObject go, bool pressed) {
        if (pressedCallback != null) {
            pressedCallback(go, pressed);
        }
    }

    public void HandleDrag(GameObject go, Vector2 drag) {
        if (dragCallback != null) {
            dragCallback(go, drag);
        }
    }

    public void HandleAction(UIAction uiAction, string actionValue, UIEvent uiEvent) {
        bool ret = false;
        if (handleActionCallback != null) {
            ret = handleActionCallback(uiAction, actionValue, uiEvent);
        }
    }
}
