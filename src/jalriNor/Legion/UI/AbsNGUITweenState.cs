using System.Collections;
using UnityEngine;
using jalriNor.Async;
using jalriNor.UI;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// Abs NGUI tween state.
	/// </summary>
	public abstract class AbsNGUITweenState : AbsNGUIState
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUITweenState"/> class.
		/// </summary>
		protected AbsNGUITweenState ()
		{

		}

		/// <summary>
		/// Pushes in.
		/// </summary>
		/// <returns>
		/// The in.
		/// </returns>
		/// <param name='state'>
		/// State.
		/// </param>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public override IEnumerator PushIn(IUIState state, params object[] messages) {
			// Holders are activated before Reset so Reset can touch live objects.
			Active(true);
			Reset(messages);
			
			if(go) {
				// Only tweeners with style Once are replayed; looping tweens keep running.
				TweenerPlayForward(go.transform);
			}
			yield break;
		}

		/// <summary>
		/// Pushes out.
		/// </summary>
		/// <returns>
		/// The out.
		/// </returns>
		/// <param name='state'>
		/// State.
		/// </param>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public override IEnumerator PushOut(IUIState state, params object[] messages) {
			// Longest delay plus duration among reversed tweens, e.g. delay 0.2 and duration 0.3
			// give 0.5 seconds.
			float max = 0;
			if(go) {
				TweenerPlayReverse(go.transform, ref max);
			}
			// Real-time wait so the hide still completes when the time scale is zero.
			yield return new WaitForRealSeconds(max);
			
			// Deactivating only after the wait lets the reverse animation be seen.
			Active(false);
		}

		/// <summary>
		/// Pops the in.
		/// </summary>
		/// <returns>
		/// The in.
		/// </returns>
		/// <param name='state'>
		/// State.
		/// </param>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public override IEnumerator PopIn(IUIState state, params object[] messages) {
			// Same show sequence as PushIn.
			Active(true);
			Reset(messages);
			
			if(go) {
				TweenerPlayForward(go.transform);
			}
			yield break;
		}

		/// <summary>
		/// Pops the out.
		/// </summary>
		/// <returns>
		/// The out.
		/// </returns>
		/// <param name='state'>
		/// State.
		/// </param>
		/// <param name='messages'>
		/// Messages.
		/// </param>
		public override IEnumerator PopOut(IUIState state, params object[] messages) {
			// Same hide sequence as PushOut.
			float max = 0;
			if(go) {
				TweenerPlayReverse(go.transform, ref max);
			}
			yield return new WaitForRealSeconds(max);
			
			Active(false);
		}

		/// <summary>
		/// Tweener play forward.
		/// </summary>
		/// <param name='t'>
		/// T.
		/// </param>
		public void TweenerPlayForward(Transform t) {
			// Depth-first over every descendant; the root transform itself is not checked.
			for (int i = 0; i < t.childCount; i++) {
				Transform child = t.GetChild(i);
				
				UITweener tweener = child.GetComponent<UITweener>();
				if(tweener != null && tweener.style == UITweener.Style.Once) {
					tweener.PlayForward();
				}
				
				TweenerPlayForward(child);
			}
		}

		/// <summary>
		/// Tweener play reverse.
		/// </summary>
		/// <param name='t'>
		/// T.
		/// </param>
		/// <param name='max'>
		/// Max.
		/// </param>
		public void TweenerPlayReverse(Transform t, ref float max) {
			// Walks the same descendants as TweenerPlayForward and raises max across the whole
			// tree.
			for (int i = 0; i < t.childCount; i++) {
				Transform child = t.GetChild(i);
				
				UITweener tweener = child.GetComponent<UITweener>();
				if(tweener != null && tweener.style == UITweener.Style.Once) {
					tweener.PlayReverse();
					
					// Time until this tween finishes once reversed.
					float time = tweener.delay + tweener.duration;
					max = (time > max) ? time : max;
				}
				
				TweenerPlayReverse(child, ref max);
			}
		}
	}
}
