// Stand-in for NGUI's TweenColor: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>Tweens the colour of the widget on the same object from → to.</summary>
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    UIWidget mWidget;

    UIWidget cachedWidget
    {
        get
        {
            if (mWidget == null)
                mWidget = GetComponent<UIWidget>();
            return mWidget;
        }
    }

    /// <summary>The colour now (white without a widget).</summary>
    public Color value
    {
        get { return cachedWidget != null ? cachedWidget.color : Color.white; }
        set
        {
            if (cachedWidget != null)
                cachedWidget.color = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = from + (to - from) * factor;
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    /// <summary>Plays the object's TweenColor (added if missing) from where it is to color.</summary>
    public static TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = Begin<TweenColor>(go, duration);
        comp.from = comp.value;
        comp.to = color;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
