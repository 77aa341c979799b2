/*
 * Turns targetTransform toward the fixed world point targetPosition every frame until Progress
 * passes 1, keeping it aimed as it moves.
 */
using System;
using System.Collections;

using UnityEngine;

public class LookAtTimeline : AbsTimeline
{
    public Vector3 targetPosition;
    public Transform targetTransform;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            targetTransform.LookAt(targetPosition);
            yield return null;
        }
    }
}
