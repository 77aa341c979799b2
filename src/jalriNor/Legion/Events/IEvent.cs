namespace jalriNor.Legion.Events
{
	/// <summary>
	/// Marker for event classes such as UIToastEvent.
	/// </summary>
	public interface IEvent
	{
	}
}
