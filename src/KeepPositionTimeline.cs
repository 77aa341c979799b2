/*
 * Pins targetTransform to the world position it had when the coroutine began, rewriting it every
 * frame until Progress passes 1.
 */
using System;
using System.Collections;

using UnityEngine;

public class KeepPositionTimeline : AbsTimeline
{
    public Transform targetTransform;

    public override IEnumerator Coroutine()
    {
		Vector3 pos = targetTransform.position;
        while (Progress <= 1.0f)
        {
			targetTransform.position = pos;
            yield return null;
        }
    }
}
