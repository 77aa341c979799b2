using UnityEngine;

namespace org.critterai.geom
{
    /// <summary>
    /// The geometric relationship between two xz-plane lines.
    /// </summary>
    public enum LineRelType : byte
    {
        Collinear = 0,
        LinesIntersect = 1,
        SegmentsIntersect = 2,
        ALineCrossesBSeg = 3,
        BLineCrossesASeg = 4,
        Parallel = 5,
        Skew = 6
    }
  
    /// <summary>
    /// The position of a point relative to a line on the xz-plane.
    /// </summary>
    public enum PointLineRelType : byte
    {
        /// <summary>
        /// The point is on the line in the xz-plane.
        /// </summary>
        OnLine = 0,

        /// <summary>
        /// The point is on the 'left' when looking down on it from above.
        /// </summary>
        LeftSide = 1,

        /// <summary>
        /// The point is on the 'right' when looking down on it from above.
        /// </summary>
        RightSide = 2
    }
}
