// Stand-in for UnityEngine.Light, LightType, LightShadows, LightmapData, LightmapSettings and StaticBatchingUtility: plain C# replacement, not Unity's code.
namespace UnityEngine
{
    /// <summary>Lights nothing; keeps its type, colour, intensity, range, culling mask and shadow setting.</summary>
    public class Light : Behaviour
    {
        [SerializeField] LightType m_Type = LightType.Point;
        [SerializeField] Color m_Color = Color.white;
        [SerializeField] float m_Intensity = 1f;
        [SerializeField] float m_Range = 10f;
        [SerializeField] float m_SpotAngle = 30f;
        [SerializeField] int m_CullingMask = -1;
        [SerializeField] LightShadows m_Shadows = LightShadows.None;

        public LightType type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public Color color
        {
            get { return m_Color; }
            set { m_Color = value; }
        }

        public float intensity
        {
            get { return m_Intensity; }
            set { m_Intensity = value; }
        }

        public float range
        {
            get { return m_Range; }
            set { m_Range = value; }
        }

        public float spotAngle
        {
            get { return m_SpotAngle; }
            set { m_SpotAngle = value; }
        }

        /// <summary>The layers it lights, one bit a layer.</summary>
        public int cullingMask
        {
            get { return m_CullingMask; }
            set { m_CullingMask = value; }
        }

        public LightShadows shadows
        {
            get { return m_Shadows; }
            set { m_Shadows = value; }
        }
    }

    /// <summary>The kind of a light.</summary>
    public enum LightType
    {
        Spot = 0,
        Directional = 1,
        Point = 2,
        Area = 3
    }

    /// <summary>The shadows a light casts.</summary>
    public enum LightShadows
    {
        None = 0,
        Hard = 1,
        Soft = 2
    }

    /// <summary>One lightmap: its far and near textures.</summary>
    public sealed class LightmapData
    {
        Texture2D mFar;
        Texture2D mNear;

        public Texture2D lightmapFar
        {
            get { return mFar; }
            set { mFar = value; }
        }

        public Texture2D lightmapNear
        {
            get { return mNear; }
            set { mNear = value; }
        }
    }

    /// <summary>The scene's lightmaps, which renderers point into by lightmapIndex.</summary>
    public static class LightmapSettings
    {
        static LightmapData[] sLightmaps = new LightmapData[0];

        /// <summary>A copy of the list; setting takes a copy.</summary>
        public static LightmapData[] lightmaps
        {
            get { return (LightmapData[])sLightmaps.Clone(); }
            set { sLightmaps = value == null ? new LightmapData[0] : (LightmapData[])value.Clone(); }
        }
    }

    /// <summary>Static batching: nothing to batch without a renderer, so it does nothing.</summary>
    public static class StaticBatchingUtility
    {
        public static void Combine(GameObject staticBatchRoot) { }

        public static void Combine(GameObject[] gos, GameObject staticBatchRoot) { }
    }
}
