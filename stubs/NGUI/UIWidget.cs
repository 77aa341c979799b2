// Stand-in for NGUI's UIWidget and UIWidgetContainer: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// A drawable rectangle: colour (with alpha), depth, size in pixels and a pivot. The stand-in
/// draws nothing; it keeps the state in serialized fields so that Instantiate copies it. Where
/// the size would come from art, the stored width and height (100 by default) stand.
/// </summary>
public class UIWidget : UIRect
{
    /// <summary>The point of the rectangle that sits on the transform's position.</summary>
    public enum Pivot
    {
        TopLeft,
        Top,
        TopRight,
        Left,
        Center,
        Right,
        BottomLeft,
        Bottom,
        BottomRight
    }

    [SerializeField]
    protected Color mColor = Color.white;
    [SerializeField]
    protected Pivot mPivot = Pivot.Center;
    [SerializeField]
    protected int mWidth = 100;
    [SerializeField]
    protected int mHeight = 100;
    [SerializeField]
    protected int mDepth = 0;

    /// <summary>Keeps a BoxCollider on this object the size of the widget.</summary>
    public bool autoResizeBoxCollider = false;

    /// <summary>The draw call that renders this widget; none in the stand-in unless a host sets one.</summary>
    [System.NonSerialized]
    public UIDrawCall drawCall;

    [System.NonSerialized]
    protected bool mChanged = true;

    public Color color
    {
        get { return mColor; }
        set
        {
            if (mColor == value)
                return;
            mColor = value;
            MarkAsChanged();
        }
    }

    public override float alpha
    {
        get { return mColor.a; }
        set
        {
            if (mColor.a == value)
                return;
            mColor.a = value;
            MarkAsChanged();
        }
    }

    /// <summary>Widgets draw in depth order within their panel.</summary>
    public int depth
    {
        get { return mDepth; }
        set
        {
            if (mDepth == value)
                return;
            mDepth = value;
            MarkAsChanged();
        }
    }

    public int width
    {
        get { return mWidth; }
        set { SetDimensions(value, mHeight); }
    }

    public int height
    {
        get { return mHeight; }
        set { SetDimensions(mWidth, value); }
    }

    public Pivot pivot
    {
        get { return mPivot; }
        set
        {
            if (mPivot == value)
                return;
            mPivot = value;
            MarkAsChanged();
        }
    }

    /// <summary>Where the pivot sits in the rectangle: (0,0) bottom left, (1,1) top right.</summary>
    public Vector2 pivotOffset { get { return GetPivotOffset(mPivot); } }

    public Vector2 localSize
    {
        get { return new Vector2(mWidth, mHeight); }
    }

    /// <summary>The panel this widget belongs to: the nearest UIPanel on it or above it.</summary>
    public UIPanel panel
    {
        get { return gameObject == null ? null : gameObject.GetComponentInParent<UIPanel>(); }
    }

    /// <summary>Enabled, on an active object and not fully transparent.</summary>
    public bool isVisible
    {
        get { return enabled && gameObject.activeInHierarchy && finalAlpha > 0.001f; }
    }

    /// <summary>Whether the widget changed since it was last drawn (kept for callers, never drawn).</summary>
    public bool hasChanged
    {
        get { return mChanged; }
        set { mChanged = value; }
    }

    /// <summary>The texture the widget draws with; null unless a subclass has one.</summary>
    public virtual Texture mainTexture
    {
        get { return null; }
        set { }
    }

    /// <summary>The material the widget draws with; null unless a subclass has one.</summary>
    public virtual Material material
    {
        get { return null; }
        set { }
    }

    /// <summary>Corners in local space: bottom left, top left, top right, bottom right.</summary>
    public Vector3[] localCorners
    {
        get
        {
            Vector2 offset = pivotOffset;
            float x0 = -offset.x * mWidth, y0 = -offset.y * mHeight;
            float x1 = x0 + mWidth, y1 = y0 + mHeight;
            return new[]
            {
                new Vector3(x0, y0, 0f),
                new Vector3(x0, y1, 0f),
                new Vector3(x1, y1, 0f),
                new Vector3(x1, y0, 0f)
            };
        }
    }

    /// <summary>The corners of localCorners in world space.</summary>
    public Vector3[] worldCorners
    {
        get
        {
            Vector3[] corners = localCorners;
            for (int i = 0; i < corners.Length; i++)
                corners[i] = transform.TransformPoint(corners[i]);
            return corners;
        }
    }

    /// <summary>The rectangle (x, y, width, height) in local space.</summary>
    public Vector4 drawingDimensions
    {
        get
        {
            Vector3[] c = localCorners;
            return new Vector4(c[0].x, c[0].y, c[2].x, c[2].y);
        }
    }

    public void SetDimensions(int w, int h)
    {
        w = Mathf.Max(0, w);
        h = Mathf.Max(0, h);
        if (mWidth == w && mHeight == h)
            return;
        mWidth = w;
        mHeight = h;
        MarkAsChanged();
    }

    /// <summary>Notes a change that would need a redraw and keeps the collider in step.</summary>
    public virtual void MarkAsChanged()
    {
        mChanged = true;
        if (autoResizeBoxCollider)
            ResizeCollider();
    }

    /// <summary>Fits a BoxCollider on this object to the widget's rectangle.</summary>
    public void ResizeCollider()
    {
        BoxCollider box = GetComponent<BoxCollider>();
        if (box == null)
            return;
        Vector2 offset = pivotOffset;
        box.center = new Vector3((0.5f - offset.x) * mWidth, (0.5f - offset.y) * mHeight, box.center.z);
        box.size = new Vector3(mWidth, mHeight, box.size.z);
    }

    /// <summary>Rounds the position to whole pixels and the scale to one.</summary>
    public virtual void MakePixelPerfect()
    {
        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(Mathf.Round(pos.x), Mathf.Round(pos.y), Mathf.Round(pos.z));
        Vector3 scale = transform.localScale;
        transform.localScale = new Vector3(Mathf.Sign(scale.x), Mathf.Sign(scale.y), 1f);
    }

    /// <summary>Where the pivot sits in a rectangle: (0,0) bottom left, (1,1) top right.</summary>
    public static Vector2 GetPivotOffset(Pivot pv)
    {
        float x = 0.5f, y = 0.5f;
        if (pv == Pivot.TopLeft || pv == Pivot.Left || pv == Pivot.BottomLeft)
            x = 0f;
        else if (pv == Pivot.TopRight || pv == Pivot.Right || pv == Pivot.BottomRight)
            x = 1f;
        if (pv == Pivot.BottomLeft || pv == Pivot.Bottom || pv == Pivot.BottomRight)
            y = 0f;
        else if (pv == Pivot.TopLeft || pv == Pivot.Top || pv == Pivot.TopRight)
            y = 1f;
        return new Vector2(x, y);
    }

    protected virtual void OnEnable()
    {
        mChanged = true;
    }
}

/// <summary>Base of NGUI's widget containers (tables, grids, progress bars, buttons): a marker.</summary>
public class UIWidgetContainer : MonoBehaviour
{
}
