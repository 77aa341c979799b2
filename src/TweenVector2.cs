using UnityEngine;

/// <summary>
/// Tweens a bare Vector2, current, from → to; others read it each frame (MaterialOffset scrolls
/// a texture by it).
/// </summary>
public class TweenVector2 : UITweener
{
	public Vector2 from;
	public Vector2 to;

	/// <summary>The tweened value now (hides the static UITweener.current inside this class).</summary>
	public new Vector2 current;

	protected override void OnUpdate(float factor, bool isFinished)
	{
		current = Vector2.LerpUnclamped(from, to, factor);
	}

	public override void SetStartToCurrentValue() { from = current; }

	public override void SetEndToCurrentValue() { to = current; }
}
