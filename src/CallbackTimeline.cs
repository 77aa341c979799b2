/*
 * Waits until Progress passes 1, then invokes callback once if one is set.
 */
using System;
using System.Collections;

using UnityEngine;

public class CallbackTimeline : AbsTimeline
{
	public Action callback;

	public override IEnumerator Coroutine()
	{
		while (Progress <= 1.0f)
		{
			yield return null;
		}

		if (callback != null)
			callback();
	}
}
