// Stand-in for NGUI's UISlider: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// A progress bar the user can drag: a drag over the slider's object (OnDrag, as UICamera or
/// the host sends it) moves the value by the drag's length along the bar over the bar's
/// length (its background's size, else the foreground's, else 100).
/// </summary>
public class UISlider : UIProgressBar
{
    /// <summary>Old name of value.</summary>
    public float sliderValue
    {
        get { return value; }
        set { this.value = value; }
    }

    /// <summary>Old name of fillDirection's axis: horizontal or vertical.</summary>
    public bool isVertical { get { return !isHorizontal; } }

    protected virtual void OnPress(bool isPressed)
    {
        if (!isPressed && onDragFinished != null)
            onDragFinished();
    }

    protected virtual void OnDrag(Vector2 delta)
    {
        Vector2 full = FullSize;
        float length = isHorizontal ? full.x : full.y;
        if (length <= 0f)
            length = 100f;
        float d = (isHorizontal ? delta.x : delta.y) / length;
        if (isInverted)
            d = -d;
        value = mValue + d;
    }
}
