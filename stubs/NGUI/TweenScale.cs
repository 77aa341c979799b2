// Stand-in for NGUI's TweenScale: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>Tweens the transform's local scale from → to; with updateTable the parent UITable is laid out again.</summary>
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;

    public bool updateTable = false;

    /// <summary>The local scale now.</summary>
    public Vector3 value
    {
        get { return transform.localScale; }
        set { transform.localScale = value; }
    }

    protected override void OnUpdate(float factor, bool isFinished)
    {
        value = Vector3.LerpUnclamped(from, to, factor);
        if (updateTable)
        {
            UITable table = transform.parent == null ? null : transform.parent.GetComponentInParent<UITable>();
            if (table != null)
                table.repositionNow = true;
        }
    }

    public override void SetStartToCurrentValue() { from = value; }

    public override void SetEndToCurrentValue() { to = value; }

    /// <summary>Plays the object's TweenScale (added if missing) from where it is to scale.</summary>
    public static TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = Begin<TweenScale>(go, duration);
        comp.from = comp.value;
        comp.to = scale;
        if (duration <= 0f)
        {
            comp.Sample(1f, true);
            comp.enabled = false;
        }
        return comp;
    }
}
