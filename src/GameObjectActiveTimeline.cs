/*
 * Waits until Progress passes 1, then calls SetActive(isActive) on targetGo, so it switches only
 * at the end.
 */
using System;
using System.Collections;
using UnityEngine;

public class GameObjectActiveTimeline : AbsTimeline
{
    public GameObject targetGo;
    public bool isActive;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            yield return null;
        }

		targetGo.SetActive(isActive);
    }
}
