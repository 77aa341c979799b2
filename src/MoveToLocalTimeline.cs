/*
 * Moves targetTransform between fromPosition and toPosition, each rotated by baseTransform's
 * rotation and added to its position, with scale ignored. Both ends are recomputed every frame, so
 * the path follows baseTransform.
 */
using System;
using System.Collections;

using UnityEngine;

public class MoveToLocalTimeline : AbsTimeline
{
    public Vector3 fromPosition;
    public Vector3 toPosition;

	public Transform baseTransform;
    public Transform targetTransform;

    public override IEnumerator Coroutine()
    {
		while (Progress <= 1.0f)
		{
			targetTransform.position = Vector3.Lerp(baseTransform.position + baseTransform.rotation * fromPosition, baseTransform.position + baseTransform.rotation * toPosition, Progress);
			yield return null;
		}
    }
}
