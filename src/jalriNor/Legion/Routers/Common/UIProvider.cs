using jalriNor.UI;

namespace jalriNor.Legion.Routers.Common
{
	/// <summary>
	/// Router entry for the UI: passes DoodleLegion's UI calls on to the UI manager.
	/// </summary>
	public class UIProvider : IProvider
	{
		private readonly IUIManager uiManager;

		public UIProvider(IUIManager uiManager)
		{
			this.uiManager = uiManager;
		}

		/// <summary>
		/// Moves forward to the state kept under the key.
		/// </summary>
		public void Next(string key, params object[] messages)
		{
			uiManager.Next(key, messages);
		}

		/// <summary>
		/// Goes back to the current state's LastState.
		/// </summary>
		public void Last(params object[] messages)
		{
			uiManager.Last(null, messages);
		}

		/// <summary>
		/// The state on screen, or null.
		/// </summary>
		public IUIState Current()
		{
			return uiManager.CurrentState;
		}
	}
}
