// Stand-in for NGUI's UIAnchor: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Places its object at a side or corner of a container (a widget, a clipped panel, another
/// object) or of the screen, plus relativeOffset times the container's size and pixelOffset.
/// The screen is taken to be Screen.width x Screen.height units centred on the UI root (the
/// topmost transform above the anchor), as under NGUI's pixel-perfect root. With runOnlyOnce
/// the anchor places its object once and switches itself off; enabling it places it again.
/// </summary>
public class UIAnchor : MonoBehaviour
{
    /// <summary>The point of the container the object is placed at.</summary>
    public enum Side
    {
        BottomLeft,
        Left,
        TopLeft,
        Top,
        TopRight,
        Right,
        BottomRight,
        Bottom,
        Center
    }

    /// <summary>The camera that shows the UI; kept, not used to place (the screen is the root's space).</summary>
    public Camera uiCamera = null;

    /// <summary>The object whose rectangle is anchored to; none means the screen.</summary>
    public GameObject container = null;

    public Side side = Side.Center;

    public bool runOnlyOnce = true;

    /// <summary>Offset in shares of the container's size.</summary>
    public Vector2 relativeOffset = Vector2.zero;

    /// <summary>Offset in pixels (units of the UI root).</summary>
    public Vector2 pixelOffset = Vector2.zero;

    protected virtual void Start()
    {
        Reposition();
    }

    protected virtual void Update()
    {
        Reposition();
    }

    /// <summary>Places the object now; with runOnlyOnce the anchor then switches itself off.</summary>
    public void Reposition()
    {
        Transform rootSpace = RootSpace(transform);
        Vector3 min, max;
        GetRect(container, rootSpace, out min, out max);
        Vector3 p = new Vector3(SideX(side, min.x, max.x), SideY(side, min.y, max.y), 0f);
        p.x += relativeOffset.x * (max.x - min.x) + pixelOffset.x;
        p.y += relativeOffset.y * (max.y - min.y) + pixelOffset.y;
        Vector3 world = rootSpace == null ? p : rootSpace.TransformPoint(p);
        Transform parent = transform.parent;
        Vector3 local = parent == null ? world : parent.InverseTransformPoint(world);
        Vector3 old = transform.localPosition;
        transform.localPosition = new Vector3(local.x, local.y, old.z);
        if (runOnlyOnce)
            enabled = false;
    }

    static float SideX(Side s, float min, float max)
    {
        if (s == Side.BottomLeft || s == Side.Left || s == Side.TopLeft)
            return min;
        if (s == Side.BottomRight || s == Side.Right || s == Side.TopRight)
            return max;
        return (min + max) * 0.5f;
    }

    static float SideY(Side s, float min, float max)
    {
        if (s == Side.BottomLeft || s == Side.Bottom || s == Side.BottomRight)
            return min;
        if (s == Side.TopLeft || s == Side.Top || s == Side.TopRight)
            return max;
        return (min + max) * 0.5f;
    }

    /// <summary>The UI root whose local space holds the screen rectangle; null for world space.</summary>
    internal static Transform RootSpace(Transform t)
    {
        return t.parent == null ? null : t.root;
    }

    /// <summary>
    /// The container's rectangle (bottom left, top right) in the root space: a widget's corners,
    /// a clipped panel's clip region, another object's position, or the screen without a container.
    /// </summary>
    internal static void GetRect(GameObject container, Transform rootSpace, out Vector3 min, out Vector3 max)
    {
        if (container == null)
        {
            float w = Screen.width, h = Screen.height;
            min = new Vector3(-w * 0.5f, -h * 0.5f, 0f);
            max = new Vector3(w * 0.5f, h * 0.5f, 0f);
            return;
        }
        UIWidget widget = container.GetComponent<UIWidget>();
        UIPanel panel = container.GetComponent<UIPanel>();
        Vector3 a, b;
        if (widget != null)
        {
            Vector3[] corners = widget.worldCorners;
            a = corners[0];
            b = corners[2];
        }
        else if (panel != null && panel.clipping != UIDrawCall.Clipping.None)
        {
            Vector4 cr = panel.finalClipRegion;
            a = container.transform.TransformPoint(new Vector3(cr.x - cr.z * 0.5f, cr.y - cr.w * 0.5f, 0f));
            b = container.transform.TransformPoint(new Vector3(cr.x + cr.z * 0.5f, cr.y + cr.w * 0.5f, 0f));
        }
        else
        {
            a = b = container.transform.position;
        }
        if (rootSpace != null)
        {
            a = rootSpace.InverseTransformPoint(a);
            b = rootSpace.InverseTransformPoint(b);
        }
        min = new Vector3(Mathf.Min(a.x, b.x), Mathf.Min(a.y, b.y), 0f);
        max = new Vector3(Mathf.Max(a.x, b.x), Mathf.Max(a.y, b.y), 0f);
    }
}
