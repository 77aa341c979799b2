/*
 * Lerps targetTransform from fromPosition to toPosition, writing after each end-of-frame wait;
 * Vector3.Lerp clamps, so the last write lands exactly on toPosition.
 */
using System;
using System.Collections;

using UnityEngine;

public class MoveToTimeline : AbsTimeline
{
    public Vector3 fromPosition;
    public Vector3 toPosition;
    public Transform targetTransform;

    public override IEnumerator Coroutine()
    {
		while (Progress <= 1.0f)
		{
		    yield return new WaitForEndOfFrame();
			targetTransform.position = Vector3.Lerp(fromPosition, toPosition, Progress);
		}
    }
}
