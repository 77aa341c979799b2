// Stand-in for NGUI's UIRect: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Base of NGUI's rectangles, the widgets and the panels: an alpha that multiplies down the
/// hierarchy and the nearest rectangle above this one.
/// </summary>
public abstract class UIRect : MonoBehaviour
{
    /// <summary>This rectangle's own alpha.</summary>
    public abstract float alpha { get; set; }

    /// <summary>The alpha after the rectangles above have multiplied theirs in.</summary>
    public virtual float finalAlpha
    {
        get
        {
            UIRect p = parent;
            return p != null ? alpha * p.finalAlpha : alpha;
        }
    }

    /// <summary>The nearest UIRect on an ancestor (not on this object), or null.</summary>
    public UIRect parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                UIRect r = t.GetComponent<UIRect>();
                if (r != null)
                    return r;
            }
            return null;
        }
    }

    /// <summary>The topmost UIRect above this one, or this one.</summary>
    public UIRect root
    {
        get
        {
            UIRect top = this;
            for (UIRect p = parent; p != null; p = p.parent)
                top = p;
            return top;
        }
    }

    public GameObject cachedGameObject { get { return gameObject; } }

    public Transform cachedTransform { get { return transform; } }

    /// <summary>Marks the rectangle for a redraw; the stand-in draws nothing, so nothing is kept.</summary>
    public virtual void Invalidate(bool includeChildren) { }
}
