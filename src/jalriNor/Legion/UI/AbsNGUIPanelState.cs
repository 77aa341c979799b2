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
