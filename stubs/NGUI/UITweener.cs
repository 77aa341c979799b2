// Stand-in for NGUI's UITweener: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the tweens: while enabled it moves its factor from 0 to 1 (or back) over duration
/// seconds, after delay, in game time or, with ignoreTimeScale, unscaled time, and applies
/// from→to at that factor through OnUpdate. A Once tween that reaches its end applies the end
/// value, disables itself and then calls onFinished (and eventReceiver's callWhenFinished);
/// Loop starts over, PingPong turns around.
/// </summary>
public abstract class UITweener : MonoBehaviour
{
    /// <summary>The easing applied to the factor before the curve.</summary>
    public enum Method
    {
        Linear,
        EaseIn,
        EaseOut,
        EaseInOut,
        BounceIn,
        BounceOut
    }

    /// <summary>What happens at the end.</summary>
    public enum Style
    {
        Once,
        Loop,
        PingPong
    }

    /// <summary>The tween whose onFinished is being called, during the call.</summary>
    public static UITweener current;

    public Method method = Method.Linear;

    public Style style = Style.Once;

    /// <summary>Maps the eased factor to the value's factor; the default is the straight line.</summary>
    public AnimationCurve animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));

    /// <summary>Run on unscaled time (NGUI's default).</summary>
    public bool ignoreTimeScale = true;

    /// <summary>Seconds to wait after being enabled (or reset) before moving.</summary>
    public float delay = 0f;

    /// <summary>Seconds from one end to the other.</summary>
    public float duration = 1f;

    /// <summary>Sharper EaseIn/EaseOut/EaseInOut.</summary>
    public bool steeperCurves = false;

    /// <summary>A number for picking tweens of a group (UIPlayTween).</summary>
    public int tweenGroup = 0;

    /// <summary>Called when a Once tween reaches its end.</summary>
    public List<EventDelegate> onFinished = new List<EventDelegate>();

    /// <summary>Old-style notification: the object that gets callWhenFinished (SendMessage).</summary>
    public GameObject eventReceiver;

    public string callWhenFinished;

    [System.NonSerialized]
    protected bool mTweenStarted = false;
    [System.NonSerialized]
    protected float mElapsed = 0f;
    [System.NonSerialized]
    protected float mDuration = -1f;
    [System.NonSerialized]
    protected float mAmountPerDelta = 1000f;
    [SerializeField]
    protected float mFactor = 0f;
    [SerializeField]
    protected bool mBackward = false;

    /// <summary>How much the factor moves per second, signed by the direction.</summary>
    public float amountPerDelta
    {
        get
        {
            if (mDuration != duration)
            {
                mDuration = duration;
                float speed = duration > 0f ? 1f / duration : 1000f;
                mAmountPerDelta = mBackward ? -speed : speed;
            }
            return mAmountPerDelta;
        }
    }

    /// <summary>Where the tween is, 0 (from) to 1 (to); setting it does not apply the value.</summary>
    public float tweenFactor
    {
        get { return mFactor; }
        set { mFactor = Mathf.Clamp01(value); }
    }

    /// <summary>Forward (toward to) or Reverse.</summary>
    public bool isPlayingForward
    {
        get { return amountPerDelta >= 0f; }
    }

    /// <summary>Applies the value at the tween's start.</summary>
    protected virtual void Start()
    {
        if (!mTweenStarted)
            Sample(mFactor, false);
    }

    protected virtual void OnDisable()
    {
        mTweenStarted = false;
    }

    /// <summary>Advances the factor by this frame's time (after the delay has passed).</summary>
    protected virtual void Update()
    {
        float delta = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (!mTweenStarted)
        {
            mTweenStarted = true;
            mElapsed = 0f;
        }
        // The tween's own clock counts this frame's step too, so a tween without delay moves in
        // the first frame it is updated and reaches its end after duration seconds of frames.
        float before = mElapsed;
        mElapsed += delta;
        if (mElapsed <= delay)
            return;
        float step = mElapsed - Mathf.Max(before, delay);
        mFactor += amountPerDelta * step;
        if (style == Style.Loop)
        {
            if (mFactor > 1f)
                mFactor -= Mathf.Floor(mFactor);
            else if (mFactor < 0f)
                mFactor -= Mathf.Floor(mFactor);
        }
        else if (style == Style.PingPong)
        {
            if (mFactor > 1f)
            {
                mFactor = 1f - (mFactor - Mathf.Floor(mFactor));
                Turn();
            }
            else if (mFactor < 0f)
            {
                mFactor = -mFactor;
                mFactor -= Mathf.Floor(mFactor);
                Turn();
            }
        }
        // The end counts as reached within a rounding error, so a tween of N frames ends on its
        // Nth frame, exactly on its end value.
        if (style == Style.Once && (duration == 0f || mFactor > 0.99999f && !mBackward || mFactor < 0.00001f && mBackward))
        {
            mFactor = mBackward ? 0f : 1f;
            Sample(mFactor, true);
            enabled = false;
            Finish();
        }
        else
        {
            Sample(mFactor, false);
        }
    }

    void Turn()
    {
        mBackward = !mBackward;
        mDuration = -1f;
    }

    /// <summary>Calls onFinished (then drops its one-shot entries) and eventReceiver.</summary>
    protected void Finish()
    {
        UITweener before = current;
        current = this;
        try
        {
            EventDelegate.Execute(onFinished);
            if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
                eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
        }
        finally
        {
            current = before;
        }
    }

    /// <summary>Adds a callback for the end (kept after it runs).</summary>
    public void SetOnFinished(EventDelegate.Callback del) { EventDelegate.Set(onFinished, del); }

    public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, del); }

    public void RemoveOnFinished(EventDelegate del)
    {
        if (onFinished != null)
            onFinished.Remove(del);
    }

    /// <summary>Applies the value at that factor (eased and curved); isFinished on the last one.</summary>
    public void Sample(float factor, bool isFinished)
    {
        float val = Mathf.Clamp01(factor);
        switch (method)
        {
            case Method.EaseIn:
                val = 1f - Mathf.Sin(0.5f * Mathf.PI * (1f - val));
                if (steeperCurves)
                    val *= val;
                break;
            case Method.EaseOut:
                val = Mathf.Sin(0.5f * Mathf.PI * val);
                if (steeperCurves)
                {
                    val = 1f - val;
                    val = 1f - val * val;
                }
                break;
            case Method.EaseInOut:
                val = val - Mathf.Sin(val * 2f * Mathf.PI) / (2f * Mathf.PI);
                if (steeperCurves)
                {
                    val = val * 2f - 1f;
                    float sign = Mathf.Sign(val);
                    val = 1f - Mathf.Abs(val);
                    val = 1f - val * val;
                    val = sign * val * 0.5f + 0.5f;
                }
                break;
            case Method.BounceIn:
                val = Bounce(val);
                break;
            case Method.BounceOut:
                val = 1f - Bounce(1f - val);
                break;
        }
        // A curve without keys (e.g. one that Instantiate could not copy) counts as the line.
        if (animationCurve != null && animationCurve.length > 0)
            val = animationCurve.Evaluate(val);
        OnUpdate(val, isFinished);
    }

    /// <summary>A ball dropped from 1: three bounces of falling height.</summary>
    static float Bounce(float val)
    {
        if (val < 0.363636f)
            return 7.5685f * val * val;
        if (val < 0.727272f)
        {
            val -= 0.545454f;
            return 7.5625f * val * val + 0.75f;
        }
        if (val < 0.90909f)
        {
            val -= 0.818181f;
            return 7.5625f * val * val + 0.9375f;
        }
        val -= 0.9545454f;
        return 7.5625f * val * val + 0.984375f;
    }

    /// <summary>Plays toward to (true) or toward from (false) from where it is, enabling the tween.</summary>
    public void Play(bool forward)
    {
        mBackward = !forward;
        mDuration = -1f;
        mAmountPerDelta = amountPerDelta;
        enabled = true;
    }

    public void PlayForward() { Play(true); }

    public void PlayReverse() { Play(false); }

    /// <summary>Plays toward the end it is not at (reverse when past 0).</summary>
    public void Toggle()
    {
        Play(mFactor <= 0f);
    }

    /// <summary>Goes back to the start of the current direction and applies that value; the delay starts over.</summary>
    public void ResetToBeginning()
    {
        mTweenStarted = false;
        mFactor = amountPerDelta < 0f ? 1f : 0f;
        Sample(mFactor, false);
    }

    /// <summary>Old name of Play(forward).</summary>
    public void Play() { Play(true); }

    /// <summary>Applies the value at factor (0..1 after easing).</summary>
    protected abstract void OnUpdate(float factor, bool isFinished);

    /// <summary>Makes the current value the tween's from.</summary>
    public virtual void SetStartToCurrentValue() { }

    /// <summary>Makes the current value the tween's to.</summary>
    public virtual void SetEndToCurrentValue() { }

    /// <summary>
    /// The tween of that type on the object (added if missing), reset to play once forward over
    /// duration seconds from its start.
    /// </summary>
    public static T Begin<T>(GameObject go, float duration) where T : UITweener
    {
        T comp = go.GetComponent<T>();
        if (comp == null)
            comp = go.AddComponent<T>();
        comp.mTweenStarted = false;
        comp.duration = duration;
        comp.mFactor = 0f;
        comp.mBackward = false;
        comp.mDuration = -1f;
        comp.style = Style.Once;
        comp.delay = 0f;
        comp.animationCurve = new AnimationCurve(new Keyframe(0f, 0f, 1f, 1f), new Keyframe(1f, 1f, 1f, 1f));
        comp.eventReceiver = null;
        comp.callWhenFinished = null;
        comp.enabled = true;
        return comp;
    }
}
