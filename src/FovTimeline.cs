/*
 * Each frame while Progress is at most 1, sets targetCamera's field of view between fromFov and
 * toFov; with the defaults, Progress 0.5 gives 45.
 */
using System;
using System.Collections;
using UnityEngine;

public class FovTimeline : AbsTimeline
{
    public Camera targetCamera;
    public float fromFov = 60;
    public float toFov = 30;

    public override IEnumerator Coroutine()
    {
        while (Progress <= 1.0f)
        {
            targetCamera.fieldOfView = Mathf.Lerp(fromFov, toFov, Progress);
            yield return null;
        }
    }
}
