/*
 * AbsSniperEvent subclass that carries no data.
 */
using jalriNor.Sniper.Core;

namespace jalriNor.Sniper.Messages
{
    public class SoccerGoalEvent : AbsSniperEvent
    {

    }
}
