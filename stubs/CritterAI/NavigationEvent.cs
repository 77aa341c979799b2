// Stand-in for the CritterAI navigation agent's event arguments: plain C# replacement, not CritterAI's code.
using System;

namespace org.critterai.nav.u3d
{
    /// <summary>The arguments of NormalAgent.OnNavEvent.</summary>
    public class NavigationEvent : EventArgs
    {
        public NavEventType navEvent;

        public NavigationEvent(NavEventType navEvent)
        {
            this.navEvent = navEvent;
        }
    }
}
