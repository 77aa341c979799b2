/*
 * Starts a set of timelines by handing each one's PlayC coroutine to Handler.Instance.
 */
using UnityEngine;
using jalriNor.Unity;
//事件时间轴
public class TimelineManager : SingletonScript<TimelineManager>
{
	public void Play(params AbsTimeline[] timelines)
	{
		for (int i = 0; i < timelines.Length; i++) {
			var t = timelines[i];
			Handler.Instance.StartCoroutineCustom(t.PlayC());
		}
	}
}
