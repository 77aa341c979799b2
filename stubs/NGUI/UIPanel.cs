// Stand-in for NGUI's UIPanel: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Groups the widgets below it: their depth order among panels, an alpha that multiplies
/// theirs, and an optional clipping rectangle. Nothing is batched or drawn.
/// </summary>
public class UIPanel : UIRect
{
    /// <summary>How the panel picks its draw calls' render queue.</summary>
    public enum RenderQueue
    {
        Automatic,
        StartAt,
        Explicit
    }

    /// <summary>The enabled panels, by depth.</summary>
    public static readonly List<UIPanel> list = new List<UIPanel>();

    [SerializeField]
    protected float mAlpha = 1f;
    [SerializeField]
    protected int mDepth = 0;
    [SerializeField]
    protected int mSortingOrder = 0;
    [SerializeField]
    protected UIDrawCall.Clipping mClipping = UIDrawCall.Clipping.None;
    [SerializeField]
    protected Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);
    [SerializeField]
    protected Vector2 mClipSoftness = new Vector2(4f, 4f);
    [SerializeField]
    protected Vector2 mClipOffset = Vector2.zero;

    public RenderQueue renderQueue = RenderQueue.Automatic;
    public int startingRenderQueue = 3000;
    public bool widgetsAreStatic = false;
    public bool cullWhileDragging = false;
    public bool alwaysOnScreen = false;
    public bool showInPanelTool = true;

    /// <summary>The draw calls of this panel; none in the stand-in unless a host adds them.</summary>
    [System.NonSerialized]
    public readonly List<UIDrawCall> drawCalls = new List<UIDrawCall>();

    public override float alpha
    {
        get { return mAlpha; }
        set
        {
            float v = Mathf.Clamp01(value);
            if (mAlpha == v)
                return;
            mAlpha = v;
            SetDirty();
        }
    }

    /// <summary>Panels draw in depth order.</summary>
    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth == value)
                return;
            mDepth = value;
            list.Sort(CompareFunc);
        }
    }

    public int sortingOrder
    {
        get { return mSortingOrder; }
        set { mSortingOrder = value; }
    }

    public UIDrawCall.Clipping clipping
    {
        get { return mClipping; }
        set
        {
            if (mClipping == value)
                return;
            mClipping = value;
            SetDirty();
        }
    }

    /// <summary>The clip rectangle (center x, center y, width, height) in the panel's space.</summary>
    public Vector4 baseClipRegion
    {
        get { return mClipRange; }
        set
        {
            mClipRange = value;
            SetDirty();
        }
    }

    /// <summary>Older name of baseClipRegion.</summary>
    public Vector4 clipRange
    {
        get { return baseClipRegion; }
        set { baseClipRegion = value; }
    }

    /// <summary>The clip region after the offset that scrolling adds.</summary>
    public Vector4 finalClipRegion
    {
        get { return new Vector4(mClipRange.x + mClipOffset.x, mClipRange.y + mClipOffset.y, mClipRange.z, mClipRange.w); }
    }

    public Vector2 clipSoftness
    {
        get { return mClipSoftness; }
        set { mClipSoftness = value; }
    }

    /// <summary>How far the content has been scrolled (SpringPanel moves this with the transform).</summary>
    public Vector2 clipOffset
    {
        get { return mClipOffset; }
        set { mClipOffset = value; }
    }

    public bool hasClipping
    {
        get { return mClipping == UIDrawCall.Clipping.SoftClip || mClipping == UIDrawCall.Clipping.AlphaClip; }
    }

    /// <summary>The widgets that belong to this panel (not to a panel nested below it).</summary>
    public List<UIWidget> widgets
    {
        get
        {
            List<UIWidget> found = new List<UIWidget>();
            foreach (UIWidget w in GetComponentsInChildren<UIWidget>(true))
                if (w.panel == this)
                    found.Add(w);
            return found;
        }
    }

    /// <summary>Whether the widget shows: visible and, with clipping on, inside the clip region.</summary>
    public bool IsVisible(UIWidget w)
    {
        if (w == null || !w.isVisible)
            return false;
        if (!hasClipping)
            return true;
        Vector4 cr = finalClipRegion;
        Vector3 p = transform.InverseTransformPoint(w.transform.position);
        float hx = cr.z * 0.5f + w.width * 0.5f, hy = cr.w * 0.5f + w.height * 0.5f;
        return Mathf.Abs(p.x - cr.x) <= hx && Mathf.Abs(p.y - cr.y) <= hy;
    }

    /// <summary>Marks every widget of the panel as changed.</summary>
    public void SetDirty()
    {
        foreach (UIWidget w in widgets)
            w.MarkAsChanged();
    }

    /// <summary>Redraws the panel now; the stand-in only re-sorts the panels.</summary>
    public void Refresh()
    {
        list.Sort(CompareFunc);
    }

    public void RebuildAllDrawCalls()
    {
        Refresh();
    }

    /// <summary>Orders panels by depth, then by instance.</summary>
    public static int CompareFunc(UIPanel a, UIPanel b)
    {
        if (a == b)
            return 0;
        if (a == null)
            return 1;
        if (b == null)
            return -1;
        if (a.mDepth != b.mDepth)
            return a.mDepth < b.mDepth ? -1 : 1;
        return a.GetInstanceID().CompareTo(b.GetInstanceID());
    }

    /// <summary>The nearest panel on the transform or above it, or null.</summary>
    public static UIPanel Find(Transform trans)
    {
        for (Transform t = trans; t != null; t = t.parent)
        {
            UIPanel p = t.GetComponent<UIPanel>();
            if (p != null)
                return p;
        }
        return null;
    }

    protected virtual void OnEnable()
    {
        if (!list.Contains(this))
            list.Add(this);
        list.Sort(CompareFunc);
    }

    protected virtual void OnDisable()
    {
        list.Remove(this);
    }
}
