// Stand-in for NGUI's TweenAlpha: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>Tweens the alpha of the widget or panel on the same object from → to.</summary>
public class TweenAlpha : UITweener
{
    public float from = 1f;
    public float to = 1f;

    UIRect mRect;

    /// <summary>The widget or panel whose alpha is tweened (the first UIRect on the object).</summary>
    public UIRect cachedRect
    {
        get
        {
            if (mRect == null)
                mRect = GetComponent<UIRect>();
            return mRect;
        }
    }

    /// <summary>The alpha now (1 without a widget or panel).</summary>
    public float value
    {
        get { return cachedRect != null ? cachedRect.alpha : 1f; }
        set
        {
            if (cachedRect != null)
                cachedRect.alpha = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Mathf.LerpUnclamped(from, to, factor);
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    /// <summary>Plays the object's TweenAlpha (added if missing) from where it is to alpha.</summary>
    public static TweenAlpha Begin(GameObject go, float duration, float alpha)
    {
        TweenAlpha comp = Begin<TweenAlpha>(go, duration);
        comp.from = comp.value;
        comp.to = alpha;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
