namespace AnimationOrTween
{
	/// <summary>
	/// Direction that the animation will play.
	/// </summary>

	public enum Direction
	{
		Reverse = -1,
		Toggle = 0,
		Forward = 1,
	}

	/// <summary>
	/// Disable condition that will be used.
	/// </summary>

	public enum DisableCondition
	{
		/// <summary>
		/// Do not disable the animation at any point.
		/// </summary>

		DoNotDisable = 0,

		/// <summary>
		/// Always disable the game object when the animation finishes playing in reverse.
		/// </summary>

		DisableAfterReverse = -1,

		/// <summary>
		/// Always disable the game object when the animation finishes playing in forward.
		/// </summary>

		DisableAfterForward = 1,
	}

	/// <summary>
	/// Events that will trigger the tween animation.
	/// </summary>

	public enum Trigger
	{
		OnClick,
		OnHover,
		OnPress,

		OnHoverTrue,
		OnHoverFalse,
		OnPressTrue,
		OnPressFalse,
		
		OnActivate,
		OnActivateTrue,
		OnActivateFalse,

		OnDoubleClick,

		OnSelect,
		OnSelectTrue,
		OnSelectFalse,
	}

	/// <summary>
	/// What to do if the target game object is currently deactivated when the animation gets triggered.
	/// </summary>

	public enum EnableCondition
	{
		/// <summary>
		/// Do nothing.
		/// </summary>

		DoNothing = 0,

		/// <summary>
		/// Re-enable the game object and then play the animation.
		/// </summary>

		EnableThenPlay = 1,
	}
}
