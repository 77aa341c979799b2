/*
 * Base for timed steps. PlayC waits startTime real seconds, then steps the subclass Coroutine,
 * keeping currentTime at startTime plus the real seconds elapsed since then. Progress maps that
 * time onto the span from startTime to endTime.
 */
using System;
using System.Collections;
using UnityEngine;

using jalriNor.Async;

public abstract class AbsTimeline : MonoBehaviour
{
	public float startTime;
	public float endTime = 10;
	public float currentTime;
	public AnimationCurve curve;

    public virtual IEnumerator PlayC()
	{
		yield return new WaitForRealSeconds(startTime);
		IEnumerator c = Coroutine();
		float prevTime = Time.realtimeSinceStartup;
		currentTime = startTime;
		while (c.MoveNext())
		{
			currentTime = Time.realtimeSinceStartup - prevTime + startTime;
			yield return c.Current;
		}
	}

	public abstract IEnumerator Coroutine();

	public float Progress
	{
		get
		{
			float progress = (currentTime - startTime) / (endTime - startTime);
			// Above 1 the raw fraction is returned without the curve, so subclass loops that test
			// for at most 1 end.
			if (progress <= 1.0f)
				return curve.Evaluate(progress);
			return progress;
		}
	}
}
