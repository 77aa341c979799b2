// Stand-in for NGUI's TweenPosition: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>Tweens the transform's local position (or world position with worldSpace) from → to.</summary>
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    /// <summary>from and to are world positions.</summary>
    public bool worldSpace = false;

    /// <summary>The position now.</summary>
    public Vector3 value
    {
        get { return worldSpace ? transform.position : transform.localPosition; }
        set
        {
            if (worldSpace)
                transform.position = value;
            else
                transform.localPosition = value;
        }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Vector3.LerpUnclamped(from, to, factor);
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    /// <summary>Plays the object's TweenPosition (added if missing) from where it is to pos.</summary>
    public static TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = Begin<TweenPosition>(go, duration);
        comp.from = comp.value;
        comp.to = pos;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
