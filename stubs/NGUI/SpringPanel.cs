// Stand-in for NGUI's SpringPanel: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>
/// Pulls a (scrolling) panel's local position toward target on unscaled time, moving the
/// panel's clip offset the opposite way so the clip region stays put. When it arrives it sits
/// exactly on target, disables itself and calls onFinished. Enable it to spring again.
/// </summary>
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    /// <summary>The spring being finished, during onFinished.</summary>
    public static SpringPanel current;

    /// <summary>The local position to reach.</summary>
    public Vector3 target = Vector3.zero;

    /// <summary>How hard it pulls: the remaining distance shrinks by e^-strength per second.</summary>
    public float strength = 10f;

    public OnFinished onFinished;

    protected virtual void Update()
    {
        AdvanceTowardsPosition();
    }

    /// <summary>Moves one frame's step toward target.</summary>
    protected virtual void AdvanceTowardsPosition()
    {
        float delta = RealTime.deltaTime;
        Vector3 before = transform.localPosition;
        float keep = Mathf.Exp(-Mathf.Max(0f, strength) * delta);
        Vector3 after = target + (before - target) * keep;
        bool arrived = (after - target).magnitude < 0.05f;
        if (arrived)
            after = target;
        transform.localPosition = after;
        UIPanel panel = GetComponent<UIPanel>();
        if (panel != null)
        {
            Vector3 moved = after - before;
            Vector2 offset = panel.clipOffset;
            panel.clipOffset = new Vector2(offset.x - moved.x, offset.y - moved.y);
        }
        if (arrived)
        {
            enabled = false;
            if (onFinished != null)
            {
                SpringPanel before2 = current;
                current = this;
                try
                {
                    onFinished();
                }
                finally
                {
                    current = before2;
                }
            }
        }
    }

    /// <summary>Starts the object's SpringPanel (added if missing) toward pos.</summary>
    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = go.GetComponent<SpringPanel>();
        if (sp == null)
            sp = go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.onFinished = null;
        sp.enabled = true;
        return sp;
    }
}
