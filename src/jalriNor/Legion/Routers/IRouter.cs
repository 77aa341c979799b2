namespace jalriNor.Legion.Routers
{
	/// <summary>
	/// Holds the providers by name ("PROVIDER_UI", "PROVIDER_DATA", "PROVIDER_TIME"), through which
	/// DoodleLegion reaches the UI, the data and the timers.
	/// </summary>
	public interface IRouter
	{
		/// <summary>
		/// A second provider under the same name replaces the first.
		/// </summary>
		void RegisterProvider(string name, IProvider provider);

		/// <summary>
		/// The provider registered under the name, or null when there is none or it is not a T.
		/// </summary>
		T GetProvider<T>(string name) where T : class, IProvider;
	}
}
