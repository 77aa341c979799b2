/*
 * Memberless base type shared by the sniper event classes.
 */
using jalriNor.Sniper.Core;

namespace jalriNor.Sniper.Messages
{
    public abstract class AbsSniperEvent
    {
    }
}
