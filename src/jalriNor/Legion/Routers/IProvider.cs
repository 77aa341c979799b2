namespace jalriNor.Legion.Routers
{
	/// <summary>
	/// A service that a router holds by name, such as the UI, data or time provider.
	/// </summary>
	public interface IProvider
	{
	}
}
