/*
 * Timeline steps that run as coroutines and loop once per frame until Progress passes 1: a random
 * local move, a positional shake, a delayed sound and a temporary time scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class RandomMoveToLocalOffsetTimeline : MoveToLocalTimeline
{

	public RandomMoveToLocalOffsetTimeline()
	{
	
	}

	public override IEnumerator Coroutine()
	{
		// Picks x as 5 to 10 units to either side on a coin flip and z as 5 to 10 units back, in
		// the base transform's local frame.
		toPosition.x= UnityEngine.Random.value > 0.5f ? UnityEngine.Random.Range(-5f,-10f) : UnityEngine.Random.Range(5f,10f);
		toPosition.z = UnityEngine.Random.Range(-5f,-10f);
		Vector3 from= targetTransform.position;
		while (Progress <= 1){
			targetTransform.position = Vector3.Lerp(from, baseTransform.position + baseTransform.rotation * toPosition , Progress);
			yield return null;
		}
	}
}
public class ShakeTimeline : AbsTimeline{
	public Transform targetTransform;
	public float size =0.1f;
	public override IEnumerator Coroutine()
	{
		Vector3 fromPosition = targetTransform.position;
		while (Progress <= 1){
			// Each frame moves 30 percent of the way toward a random point at distance size from
			// the start, so it jitters instead of jumping.
			targetTransform.position = Vector3.Lerp(targetTransform.position, fromPosition + UnityEngine.Random.onUnitSphere * size, 0.3f);
			yield return null;
		}
		yield return null;
	}
}

public class SoundTimeline : AbsTimeline{
	public string soundName;
	public override IEnumerator Coroutine()
	{
		while (Progress <= 1){
			yield return null;
		}
		SoundManager.Instance.PlayEffect(soundName, false);
	}
}

public class TimeScaleTimeline : AbsTimeline{
	public float startTimeScale=0.1f;
	public float endTimeScale=1f;
	public override IEnumerator Coroutine()
	{
		Time.timeScale = startTimeScale;
		while (Progress <= 1){
			yield return null;
		}
		Time.timeScale = endTimeScale;
	}
}
