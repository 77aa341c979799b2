// Stand-in for NGUI's TweenRotation: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Tweens the transform's local rotation between two sets of Euler angles (the angles are
/// interpolated, so 0 → 360 is a full turn); with quaternionLerp the rotations are slerped.
/// </summary>
public class TweenRotation : UITweener
{
    public Vector3 from;
    public Vector3 to;

    public bool quaternionLerp = false;

    /// <summary>The local rotation now.</summary>
    public Quaternion value
    {
        get { return transform.localRotation; }
        set { transform.localRotation = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = quaternionLerp
            ? Quaternion.SlerpUnclamped(Quaternion.Euler(from), Quaternion.Euler(to), factor)
            : Quaternion.Euler(Vector3.LerpUnclamped(from, to, factor));
    }

    public override void SetStartToCurrentValue() { from = value.eulerAngles; }

    public override void SetEndToCurrentValue() { to = value.eulerAngles; }

    /// <summary>Plays the object's TweenRotation (added if missing) from where it is to rot.</summary>
    public static TweenRotation Begin(GameObject go, float duration, Quaternion rot)
    {
        TweenRotation comp = Begin<TweenRotation>(go, duration);
        comp.from = comp.value.eulerAngles;
        comp.to = rot.eulerAngles;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
