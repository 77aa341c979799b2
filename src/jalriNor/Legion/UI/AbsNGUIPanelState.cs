using System.Collections;
using UnityEngine;
using jalriNor.Async;

namespace jalriNor.Legion.UI
{
	/// <summary>
	/// Abs NGUI panel state: a full-screen state. One panel is shown at a time; dialogs open over
	/// it.
	/// </summary>
	public abstract class AbsNGUIPanelState : AbsNGUITweenState
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUIPanelState"/> class.
		/// </summary>
		protected AbsNGUIPanelState ()
		{
			
		}

		/// <summary>
		/// Shows or hides the panel: its own object with its holders, so a holder that Reset turns
		/// on while the panel is hidden stays unseen until the panel shows.
		/// </summary>
		public override void Active(bool active) {
			go.SetActive(active);
			base.Active(active);
		}
		
		/// <summary>
		/// Starts the coroutine on the Handler (a state is no MonoBehaviour). Custom waits such as
		/// WaitForRealSeconds are expanded as in Handler.StartCoroutineCustom; yielding the result
		/// waits until the routine has ended.
		/// </summary>
		/// <returns>
		/// The running coroutine.
		/// </returns>
		/// <param name='routine'>
		/// Routine.
		/// </param>
		protected Coroutine StartCoroutine(IEnumerator routine) {
			return Handler.Instance.StartCoroutine(new CoroutineStoppable(routine, false).CoroutineMethod());
		}
	}
}
