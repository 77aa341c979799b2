/*
 * Base type for skills, each triggered through Use with the acting item passed as user.
 */
using jalriNor.Sniper.Core;

public abstract class AbsSkill
{
    public abstract void Use(AbsItem user);
}
