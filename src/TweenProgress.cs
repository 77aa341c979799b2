using UnityEngine;

/// <summary>
/// Tweens a progress display on the same object from → to: the value of its slider (or other
/// UIProgressBar) if it has one, else the fillAmount of its sprite (a filled UISprite, as the
/// reload and slow-motion bars are).
/// </summary>
public class TweenProgress : UITweener
{
	public float from = 0f;
	public float to = 1f;

	UIBasicSprite mSprite;
	UIProgressBar mBar;
	bool mCached;

	void Cache()
	{
		if (mCached && (mSprite != null || mBar != null))
			return;
		mCached = true;
		mSprite = GetComponent<UIBasicSprite>();
		mBar = GetComponent<UIProgressBar>();
	}

	/// <summary>The shown progress now: the slider's value, else the sprite's fill (0 without either).</summary>
	public float value
	{
		get
		{
			Cache();
			if (mBar != null)
				return mBar.value;
			return mSprite != null ? mSprite.fillAmount : 0f;
		}
		set
		{
			Cache();
			if (mBar != null)
				mBar.value = value;
			else if (mSprite != null)
				mSprite.fillAmount = value;
		}
	}

	protected override void OnUpdate(float factor, bool isFinished)
	{
		value = Mathf.LerpUnclamped(from, to, factor);
	}

	public override void SetStartToCurrentValue() { from = value; }

	public override void SetEndToCurrentValue() { to = value; }
}
