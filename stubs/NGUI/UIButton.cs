// Stand-in for NGUI's UIButtonColor and UIButton: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Tints a target widget by the pointer's state (normal, hover, pressed, disabled). The
/// colour changes at once; the stand-in does not fade it over duration.
/// </summary>
public class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled
    }

    /// <summary>The object whose widget is tinted; this object when unset.</summary>
    public GameObject tweenTarget;

    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    [System.NonSerialized]
    protected State mState = State.Normal;
    [System.NonSerialized]
    protected Color mDefaultColor = Color.white;
    [System.NonSerialized]
    protected bool mInitDone = false;
    [System.NonSerialized]
    protected bool mIsHovered = false;

    public State state
    {
        get { return mState; }
        set { SetState(value, false); }
    }

    /// <summary>The target's colour in the normal state.</summary>
    public Color defaultColor
    {
        get
        {
            if (!mInitDone)
                OnInit();
            return mDefaultColor;
        }
        set
        {
            if (!mInitDone)
                OnInit();
            mDefaultColor = value;
            if (mState == State.Normal)
                ApplyColor(value);
        }
    }

    /// <summary>Whether the button reacts (the component is enabled).</summary>
    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    protected UIWidget TargetWidget
    {
        get
        {
            GameObject go = tweenTarget != null ? tweenTarget : gameObject;
            return go.GetComponent<UIWidget>();
        }
    }

    protected virtual void Awake()
    {
        if (!mInitDone)
            OnInit();
    }

    protected virtual void OnInit()
    {
        mInitDone = true;
        if (tweenTarget == null)
            tweenTarget = gameObject;
        UIWidget w = TargetWidget;
        if (w != null)
            mDefaultColor = w.color;
    }

    protected virtual void OnEnable()
    {
        if (!mInitDone)
            OnInit();
        SetState(isEnabled ? (mIsHovered ? State.Hover : State.Normal) : State.Disabled, true);
    }

    protected virtual void OnDisable()
    {
        if (mInitDone)
            SetState(State.Normal, true);
    }

    protected virtual void OnHover(bool isOver)
    {
        mIsHovered = isOver;
        if (isEnabled)
            SetState(isOver ? State.Hover : State.Normal, false);
    }

    protected virtual void OnPress(bool isPressed)
    {
        if (!isEnabled)
            return;
        if (isPressed)
            SetState(State.Pressed, false);
        else
            SetState(mIsHovered ? State.Hover : State.Normal, false);
    }

    protected virtual void OnDragOver() { if (isEnabled) SetState(State.Pressed, false); }

    protected virtual void OnDragOut() { if (isEnabled) SetState(State.Normal, false); }

    /// <summary>Changes the state and tints the target for it.</summary>
    public virtual void SetState(State state, bool instant)
    {
        if (!mInitDone)
            OnInit();
        mState = state;
        switch (state)
        {
            case State.Hover:
                ApplyColor(hover);
                break;
            case State.Pressed:
                ApplyColor(pressed);
                break;
            case State.Disabled:
                ApplyColor(disabledColor);
                break;
            default:
                ApplyColor(mDefaultColor);
                break;
        }
    }

    void ApplyColor(Color c)
    {
        UIWidget w = TargetWidget;
        if (w != null)
            w.color = c;
    }
}

/// <summary>
/// A clickable button: UIButtonColor's tint, plus a sprite per state on the target sprite and
/// the onClick callbacks. isEnabled follows the collider on the object.
/// </summary>
public class UIButton : UIButtonColor
{
    /// <summary>The button whose onClick is being called, during the call.</summary>
    public static UIButton current;

    /// <summary>Keeps the pressed look while dragged over.</summary>
    public bool dragHighlight = false;

    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    [SerializeField]
    protected string mNormalSprite;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>The sprite of the normal state (the target's sprite when first seen).</summary>
    public string normalSprite
    {
        get
        {
            if (!mInitDone)
                OnInit();
            return mNormalSprite;
        }
        set
        {
            mNormalSprite = value;
            if (mState == State.Normal)
                SetSprite(value);
        }
    }

    /// <summary>The button reacts: the component is enabled and its collider (if any) is on.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled)
                return false;
            Collider col = GetComponent<Collider>();
            return col == null || col.enabled;
        }
        set
        {
            if (isEnabled == value)
                return;
            Collider col = GetComponent<Collider>();
            if (col != null)
                col.enabled = value;
            else
                enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    protected override void OnInit()
    {
        base.OnInit();
        UISprite sprite = TargetSprite;
        if (sprite != null && string.IsNullOrEmpty(mNormalSprite))
            mNormalSprite = sprite.spriteName;
    }

    UISprite TargetSprite
    {
        get
        {
            GameObject go = tweenTarget != null ? tweenTarget : gameObject;
            return go.GetComponent<UISprite>();
        }
    }

    public override void SetState(State state, bool instant)
    {
        base.SetState(state, instant);
        switch (state)
        {
            case State.Hover:
                SetSprite(hoverSprite);
                break;
            case State.Pressed:
                SetSprite(pressedSprite);
                break;
            case State.Disabled:
                SetSprite(disabledSprite);
                break;
            default:
                SetSprite(mNormalSprite);
                break;
        }
    }

    void SetSprite(string sp)
    {
        UISprite sprite = TargetSprite;
        if (sprite != null && !string.IsNullOrEmpty(sp))
            sprite.spriteName = sp;
    }

    /// <summary>Calls onClick while the button is enabled.</summary>
    protected virtual void OnClick()
    {
        if (current != null || !isEnabled)
            return;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}
