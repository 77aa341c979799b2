namespace jalriNor.Legion.Routers.Common
{
	/// <summary>
	/// Well-known names, used through ToString(): a GameContext key and a scene name.
	/// </summary>
	public enum Address
	{
		/// <summary>
		/// The GameContext key of the mission's current tag.
		/// </summary>
		TMP_TAG,

		/// <summary>
		/// The scene where missions are played.
		/// </summary>
		Playing
	}
}
