/*
 * Moves targetTransform from wherever it starts toward toPosition placed in baseTransform's frame;
 * that goal is recomputed every frame, so it follows baseTransform.
 */
using System;
using System.Collections;
using UnityEngine;

public class MoveToLocalOffsetTimeline : MoveToLocalTimeline
{
    public override IEnumerator Coroutine()
	{
		Vector3 startPos = targetTransform.position;
		while (Progress <= 1.0f)
		{
			targetTransform.position = Vector3.Lerp(startPos, baseTransform.position + baseTransform.rotation * toPosition, Progress);
			yield return null;
		}
	}
}
