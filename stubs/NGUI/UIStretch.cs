// Stand-in for NGUI's UIStretch: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Sizes its widget to relativeSize times a container's size (or the screen's, see UIAnchor
/// for the screen rectangle). Only a widget on the same object is sized; on an object without
/// one the computed size is only kept in <see cref="size"/> (NGUI would scale the transform).
/// With runOnlyOnce it sizes once and switches itself off; enabling it sizes again.
/// </summary>
public class UIStretch : MonoBehaviour
{
    /// <summary>Which dimensions follow the container.</summary>
    public enum Style
    {
        None,
        Horizontal,
        Vertical,
        Both,
        BasedOnHeight,
        FillKeepingRatio,
        FitInternalKeepingRatio
    }

    /// <summary>The camera that shows the UI; kept, not used.</summary>
    public Camera uiCamera = null;

    /// <summary>The object whose rectangle is followed; none means the screen.</summary>
    public GameObject container = null;

    public Style style = Style.None;

    public bool runOnlyOnce = true;

    /// <summary>The size in shares of the container's size.</summary>
    public Vector2 relativeSize = Vector2.one;

    /// <summary>The size the keeping-ratio styles keep the proportions of.</summary>
    public Vector2 initialSize = Vector2.one;

    /// <summary>Taken off each side of the container before sizing.</summary>
    public Vector2 borderPadding = Vector2.zero;

    /// <summary>The last size computed, in the UI root's units.</summary>
    [System.NonSerialized]
    public Vector2 size;

    protected virtual void Start()
    {
        Stretch();
    }

    protected virtual void Update()
    {
        Stretch();
    }

    /// <summary>Sizes the widget now; with runOnlyOnce the stretch then switches itself off.</summary>
    public void Stretch()
    {
        if (style != Style.None)
        {
            Transform rootSpace = UIAnchor.RootSpace(transform);
            Vector3 min, max;
            UIAnchor.GetRect(container, rootSpace, out min, out max);
            float rw = Mathf.Max(0f, max.x - min.x - borderPadding.x * 2f);
            float rh = Mathf.Max(0f, max.y - min.y - borderPadding.y * 2f);
            UIWidget widget = GetComponent<UIWidget>();
            Vector2 current = widget != null ? new Vector2(widget.width, widget.height) : size;
            Vector2 s = current;
            switch (style)
            {
                case Style.Horizontal:
                    s.x = relativeSize.x * rw;
                    break;
                case Style.Vertical:
                    s.y = relativeSize.y * rh;
                    break;
                case Style.Both:
                    s = new Vector2(relativeSize.x * rw, relativeSize.y * rh);
                    break;
                case Style.BasedOnHeight:
                    s = new Vector2(relativeSize.x * rh, relativeSize.y * rh);
                    break;
                case Style.FillKeepingRatio:
                case Style.FitInternalKeepingRatio:
                    float ratio = initialSize.y != 0f ? initialSize.x / initialSize.y : 1f;
                    float byWidth = rw / Mathf.Max(ratio, 0.0001f);
                    bool fill = style == Style.FillKeepingRatio;
                    if ((byWidth >= rh) == fill)
                        s = new Vector2(rw, byWidth);
                    else
                        s = new Vector2(rh * ratio, rh);
                    s = Vector2.Scale(s, relativeSize);
                    break;
            }
            size = s;
            if (widget != null)
            {
                float scale = 1f;
                if (rootSpace != null && rootSpace.lossyScale.x != 0f)
                    scale = transform.lossyScale.x / rootSpace.lossyScale.x;
                if (scale == 0f)
                    scale = 1f;
                widget.SetDimensions(Mathf.RoundToInt(s.x / scale), Mathf.RoundToInt(s.y / scale));
            }
        }
        if (runOnlyOnce)
            enabled = false;
    }
}
