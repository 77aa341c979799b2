/*
 * Moves targetTransform from fromPosition toward toPosition plus toOffsetByTo rotated by the
 * target's current rotation, so turning the target shifts the goal.
 */
using System;
using System.Collections;
using UnityEngine;

public class MoveToTotTimeline : MoveToTimeline
{
    public Vector3 toOffsetByTo;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            yield return new WaitForEndOfFrame();
            targetTransform.position = Vector3.Lerp(fromPosition, toPosition + targetTransform.rotation*toOffsetByTo,
                Progress);
        }
    }
}
