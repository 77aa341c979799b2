namespace jalriNor.Legion.UI
{
	/// <summary>
	/// Abs NGUI dialog state: a pop-up drawn over the current panel. Opening it leaves the panel
	/// under it on screen (a panel only hides for another panel), and going back closes only the
	/// dialog; it shows and hides with the tweens of AbsNGUITweenState.
	/// </summary>
	public abstract class AbsNGUIDialogState : AbsNGUITweenState
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="jalriNor.Legion.UI.AbsNGUIDialogState"/> class.
		/// </summary>
		protected AbsNGUIDialogState ()
		{
			
		}
	}
}
