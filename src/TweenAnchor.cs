using UnityEngine;

/// <summary>
/// Tweens the relativeOffset of the UIAnchor on the same object from → to, switching the
/// anchor on each step so that it places the object again (a run-once anchor turns itself off).
/// </summary>
public class TweenAnchor : UITweener
{
	public Vector2 from;
	public Vector2 to;

	UIAnchor mAnchor;

	public UIAnchor cachedAnchor
	{
		get
		{
			if (mAnchor == null)
				mAnchor = GetComponent<UIAnchor>();
			return mAnchor;
		}
	}

	/// <summary>The anchor's relative offset now (zero without an anchor).</summary>
	public Vector2 value
	{
		get { return cachedAnchor != null ? cachedAnchor.relativeOffset : Vector2.zero; }
		set
		{
			UIAnchor anchor = cachedAnchor;
			if (anchor == null)
				return;
			anchor.relativeOffset = value;
			anchor.enabled = true;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Vector2.LerpUnclamped(from, to, factor);
	}

	public override void SetStartToCurrentValue() { from = value; }

	public override void SetEndToCurrentValue() { to = value; }
}
