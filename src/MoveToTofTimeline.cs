/*
 * Moves targetTransform onto toPosition, starting from toPosition plus fromOffsetByTo rotated by
 * the target's current rotation, so turning the target shifts that start.
 */
using System;
using System.Collections;
using UnityEngine;

public class MoveToTofTimeline : MoveToTimeline
{
    public Vector3 fromOffsetByTo;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            yield return new WaitForEndOfFrame();
            targetTransform.position = Vector3.Lerp(toPosition + targetTransform.rotation * fromOffsetByTo,
                toPosition, Progress);
        }
    }
}
