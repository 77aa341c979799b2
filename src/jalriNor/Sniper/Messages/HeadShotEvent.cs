/*
 * AbsSniperEvent subclass that carries no data.
 */
namespace jalriNor.Sniper.Messages
{
    public class HeadShotEvent : AbsSniperEvent
    {
    }
}
