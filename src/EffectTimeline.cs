/*
 * Waits until Progress passes 1, then plays the effect named effectName once at position through
 * EffectManager's shared instance.
 */
using System;
using System.Collections;

using UnityEngine;

public class EffectTimeline : AbsTimeline
{
    public string effectName;
    public Vector3 position;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            yield return null;
        }

        EffectManager.Instance.Play(effectName, position, Vector3.zero, null, 1f);
    }
}
