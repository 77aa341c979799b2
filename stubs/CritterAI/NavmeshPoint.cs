// Stand-in for CritterAI's org.critterai.nav.NavmeshPoint: plain C# replacement, not CritterAI's code.
using UnityEngine;

namespace org.critterai.nav
{
    /// <summary>A point on the navigation mesh and the polygon it lies on (0: none).</summary>
    public struct NavmeshPoint
    {
        public uint polyRef;

        public Vector3 point;

        public NavmeshPoint(uint polyRef, Vector3 point)
        {
            this.polyRef = polyRef;
            this.point = point;
        }
    }
}
