using UnityEngine;

/// <summary>
/// Tweens the relativeSize of the UIStretch on the same object from → to, switching the
/// stretch on each step so that it sizes the widget again (a run-once stretch turns itself off).
/// </summary>
public class TweenStretch : UITweener
{
	public Vector2 from = Vector2.one;
	public Vector2 to = Vector2.one;

	UIStretch mStretch;

	public UIStretch cachedStretch
	{
		get
		{
			if (mStretch == null)
				mStretch = GetComponent<UIStretch>();
			return mStretch;
		}
	}

	/// <summary>The stretch's relative size now (one without a stretch).</summary>
	public Vector2 value
	{
		get { return cachedStretch != null ? cachedStretch.relativeSize : Vector2.one; }
		set
		{
			UIStretch stretch = cachedStretch;
			if (stretch == null)
				return;
			stretch.relativeSize = value;
			stretch.enabled = true;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Vector2.LerpUnclamped(from, to, factor);
	}

	public override void SetStartToCurrentValue() { from = value; }

	public override void SetEndToCurrentValue() { to = value; }
}
