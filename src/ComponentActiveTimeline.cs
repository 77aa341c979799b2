/*
 * Waits until Progress passes 1, then sets targetComp.enabled to isActive, leaving it untouched
 * until then.
 */
using System;
using System.Collections;

using UnityEngine;

public class ComponentActiveTimeline : AbsTimeline
{
    public MonoBehaviour targetComp;
    public bool isActive;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            yield return null;
        }

        targetComp.enabled = isActive;
    }
}
