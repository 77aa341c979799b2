// Stand-in for NGUI's UIProgressBar: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A value from 0 to 1 shown by a foreground widget (a filled sprite's fillAmount, or else the
/// widget's width or height as a share of the background's) and an optional thumb placed
/// along the bar; the look follows on enable and on each change. numberOfSteps (2 or more)
/// snaps the value to that many even steps. Setting value calls onChange.
/// </summary>
public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom
    }

    public delegate void OnDragFinished();

    /// <summary>The bar whose onChange is being called, during the call.</summary>
    public static UIProgressBar current;

    public OnDragFinished onDragFinished;

    /// <summary>Moved along the bar to the value's place.</summary>
    public Transform thumb;

    [SerializeField]
    protected UIWidget mBG;
    [SerializeField]
    protected UIWidget mFG;
    [SerializeField]
    protected float mValue = 1f;
    [SerializeField]
    protected FillDirection mFill = FillDirection.LeftToRight;

    /// <summary>2 or more snaps the value to that many even steps; 0 is continuous.</summary>
    public int numberOfSteps = 0;

    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>The full size of a foreground that is resized (no background), measured once.</summary>
    [SerializeField]
    protected Vector2 mFullSize = Vector2.zero;

    public UIWidget foregroundWidget
    {
        get { return mFG; }
        set
        {
            mFG = value;
            mFullSize = Vector2.zero;
            ForceUpdate();
        }
    }

    public UIWidget backgroundWidget
    {
        get { return mBG; }
        set
        {
            mBG = value;
            mFullSize = Vector2.zero;
            ForceUpdate();
        }
    }

    public FillDirection fillDirection
    {
        get { return mFill; }
        set
        {
            if (mFill == value)
                return;
            mFill = value;
            ForceUpdate();
        }
    }

    public bool isHorizontal { get { return mFill == FillDirection.LeftToRight || mFill == FillDirection.RightToLeft; } }

    public bool isInverted { get { return mFill == FillDirection.RightToLeft || mFill == FillDirection.TopToBottom; } }

    /// <summary>The value, 0 to 1, snapped to the steps; setting it updates the look and calls onChange.</summary>
    public float value
    {
        get
        {
            if (numberOfSteps > 1)
                return Mathf.Round(mValue * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return mValue;
        }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mValue == v)
                return;
            float before = this.value;
            mValue = v;
            if (before != this.value)
            {
                ForceUpdate();
                NotifyChange();
            }
        }
    }

    /// <summary>The alpha of the bar's widgets.</summary>
    public float alpha
    {
        get
        {
            if (mFG != null)
                return mFG.alpha;
            return mBG != null ? mBG.alpha : 1f;
        }
        set
        {
            if (mFG != null)
                mFG.alpha = value;
            if (mBG != null)
                mBG.alpha = value;
        }
    }

    /// <summary>Calls onChange with current set to this bar.</summary>
    protected void NotifyChange()
    {
        if (current != null || !EventDelegate.IsValid(onChange))
            return;
        current = this;
        try
        {
            EventDelegate.Execute(onChange);
        }
        finally
        {
            current = null;
        }
    }

    protected virtual void OnEnable()
    {
        ForceUpdate();
    }

    /// <summary>
    /// Brings the foreground and the thumb in line with the value. Only on an active object (a
    /// template being read or a hidden bar catches up when it is enabled).
    /// </summary>
    public virtual void ForceUpdate()
    {
        if (gameObject == null || !gameObject.activeInHierarchy)
            return;
        float v = value;
        if (mFG != null)
        {
            UIBasicSprite sprite = mFG as UIBasicSprite;
            if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
            {
                sprite.invert = isInverted;
                sprite.fillAmount = v;
            }
            else
            {
                Vector2 full = FullSize;
                if (isHorizontal)
                    mFG.width = Mathf.RoundToInt(full.x * v);
                else
                    mFG.height = Mathf.RoundToInt(full.y * v);
            }
        }
        if (thumb != null)
        {
            UIWidget along = mBG != null ? mBG : mFG;
            if (along != null)
            {
                Vector3[] c = along.localCorners;
                float t = isInverted ? 1f - v : v;
                Vector3 local = isHorizontal
                    ? new Vector3(Mathf.Lerp(c[0].x, c[2].x, t), (c[0].y + c[2].y) * 0.5f, 0f)
                    : new Vector3((c[0].x + c[2].x) * 0.5f, Mathf.Lerp(c[0].y, c[2].y, t), 0f);
                Vector3 world = along.transform.TransformPoint(local);
                Vector3 p = thumb.parent == null ? world : thumb.parent.InverseTransformPoint(world);
                thumb.localPosition = new Vector3(p.x, p.y, thumb.localPosition.z);
            }
        }
    }

    /// <summary>
    /// The size the foreground has at value 1: the background's size, else the foreground's own
    /// (a filled sprite keeps its size; a foreground that is resized is measured once, first).
    /// </summary>
    protected Vector2 FullSize
    {
        get
        {
            if (mBG != null)
                return new Vector2(mBG.width, mBG.height);
            if (mFG == null)
                return new Vector2(100f, 100f);
            UIBasicSprite sprite = mFG as UIBasicSprite;
            if (sprite != null && sprite.type == UIBasicSprite.Type.Filled)
                return new Vector2(mFG.width, mFG.height);
            if (mFullSize == Vector2.zero)
                mFullSize = new Vector2(mFG.width, mFG.height);
            return mFullSize;
        }
    }
}
