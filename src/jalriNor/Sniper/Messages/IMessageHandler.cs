namespace jalriNor.Sniper.Messages
{
    /// <summary>
    /// Marks an object that takes part in item messages; it is passed as the source of each
    /// message. Receivers that reply to the source cast it to the concrete item type.
    /// </summary>
    public interface IMessageHandler
    {
    }
}
