// Stand-in for UnityEngine.Renderer, MeshRenderer, SkinnedMeshRenderer and SkinQuality: plain C# replacement, not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Draws nothing; keeps its materials, lightmap and shadow settings and its own enabled flag.</summary>
    public class Renderer : Component
    {
        [SerializeField] bool m_Enabled = true;
        [SerializeField] Material[] m_Materials = new Material[0];
        [SerializeField] int m_LightmapIndex = -1;
        [SerializeField] Vector4 m_LightmapScaleOffset = new Vector4(1f, 1f, 0f, 0f);
        [SerializeField] bool m_CastShadows = true;
        [SerializeField] bool m_ReceiveShadows = true;
        [SerializeField] int m_SortingOrder;
        // The materials this renderer made for itself (instances), which material does not copy again.
        readonly List<Material> mOwnMaterials = new List<Material>();

        public bool enabled
        {
            get { return m_Enabled; }
            set { m_Enabled = value; }
        }

        /// <summary>Enabled on an active object (nothing is culled: there is no camera test).</summary>
        public bool isVisible { get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; } }

        /// <summary>
        /// A renderer that was given no materials at all (placeholder art) gets one blank material
        /// of its own, so that reading material or sharedMaterial never finds an empty list.
        /// </summary>
        void EnsureSlot()
        {
            if (m_Materials == null || m_Materials.Length == 0)
            {
                Material blank = new Material(Shader.Find("Diffuse"));
                blank.name = "Default-Material";
                m_Materials = new[] { blank };
                mOwnMaterials.Add(blank);
            }
        }

        Material Instance(int index)
        {
            Material m = m_Materials[index];
            if (m == null || mOwnMaterials.Contains(m))
                return m;
            Material copy = new Material(m);
            copy.name = m.name + " (Instance)";
            m_Materials[index] = copy;
            mOwnMaterials.Add(copy);
            return copy;
        }

        /// <summary>The first material as this renderer's own copy, made on first read (as Unity does).</summary>
        public Material material
        {
            get
            {
                EnsureSlot();
                return Instance(0);
            }
            set { sharedMaterial = value; }
        }

        /// <summary>The first material, shared with whatever else uses it.</summary>
        public Material sharedMaterial
        {
            get
            {
                EnsureSlot();
                return m_Materials[0];
            }
            set
            {
                if (m_Materials == null || m_Materials.Length == 0)
                    m_Materials = new Material[1];
                m_Materials[0] = value;
            }
        }

        /// <summary>All materials, each as this renderer's own copy; a new array each read.</summary>
        public Material[] materials
        {
            get
            {
                EnsureSlot();
                for (int i = 0; i < m_Materials.Length; i++)
                    Instance(i);
                return (Material[])m_Materials.Clone();
            }
            set { sharedMaterials = value; }
        }

        /// <summary>All materials as shared; a new array each read.</summary>
        public Material[] sharedMaterials
        {
            get
            {
                EnsureSlot();
                return (Material[])m_Materials.Clone();
            }
            set { m_Materials = value == null ? new Material[0] : (Material[])value.Clone(); }
        }

        public int lightmapIndex
        {
            get { return m_LightmapIndex; }
            set { m_LightmapIndex = value; }
        }

        /// <summary>Lightmap scale (x, y) and offset (z, w).</summary>
        public Vector4 lightmapScaleOffset
        {
            get { return m_LightmapScaleOffset; }
            set { m_LightmapScaleOffset = value; }
        }

        /// <summary>Unity 4's name for lightmapScaleOffset.</summary>
        public Vector4 lightmapTilingOffset
        {
            get { return m_LightmapScaleOffset; }
            set { m_LightmapScaleOffset = value; }
        }

        public bool castShadows
        {
            get { return m_CastShadows; }
            set { m_CastShadows = value; }
        }

        public bool receiveShadows
        {
            get { return m_ReceiveShadows; }
            set { m_ReceiveShadows = value; }
        }

        public int sortingOrder
        {
            get { return m_SortingOrder; }
            set { m_SortingOrder = value; }
        }

        /// <summary>The world-space box around the drawn mesh; an empty box at the position when there is none.</summary>
        public Bounds bounds
        {
            get
            {
                Mesh mesh = BoundsMesh();
                if (mesh == null || transform == null)
                    return new Bounds(transform == null ? Vector3.zero : transform.position, Vector3.zero);
                return TransformBounds(mesh.bounds, BoundsTransform().localToWorldMatrix);
            }
        }

        internal virtual Mesh BoundsMesh() { return null; }

        internal virtual Transform BoundsTransform() { return transform; }

        internal static Bounds TransformBounds(Bounds local, Matrix4x4 m)
        {
            Vector3 min = local.min, max = local.max;
            Bounds result = new Bounds(m.MultiplyPoint3x4(min), Vector3.zero);
            for (int i = 1; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? min.x : max.x, (i & 2) == 0 ? min.y : max.y, (i & 4) == 0 ? min.z : max.z);
                result.Encapsulate(m.MultiplyPoint3x4(corner));
            }
            return result;
        }
    }

    /// <summary>Draws (nothing of) the mesh of the object's MeshFilter.</summary>
    public class MeshRenderer : Renderer
    {
        internal override Mesh BoundsMesh()
        {
            MeshFilter filter = gameObject == null ? null : gameObject.GetComponent<MeshFilter>();
            return filter == null ? null : filter.sharedMesh;
        }
    }

    /// <summary>Draws (nothing of) a skinned mesh; keeps its mesh, bones and skinning settings.</summary>
    public class SkinnedMeshRenderer : Renderer
    {
        [SerializeField] Mesh m_Mesh;
        [SerializeField] Transform[] m_Bones = new Transform[0];
        [SerializeField] Transform m_RootBone;
        [SerializeField] SkinQuality m_Quality = SkinQuality.Auto;
        [SerializeField] bool m_UpdateWhenOffscreen;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        /// <summary>The bone transforms; a new array each read.</summary>
        public Transform[] bones
        {
            get { return m_Bones == null ? new Transform[0] : (Transform[])m_Bones.Clone(); }
            set { m_Bones = value == null ? new Transform[0] : (Transform[])value.Clone(); }
        }

        public Transform rootBone
        {
            get { return m_RootBone; }
            set { m_RootBone = value; }
        }

        public SkinQuality quality
        {
            get { return m_Quality; }
            set { m_Quality = value; }
        }

        public bool updateWhenOffscreen
        {
            get { return m_UpdateWhenOffscreen; }
            set { m_UpdateWhenOffscreen = value; }
        }

        internal override Mesh BoundsMesh() { return m_Mesh; }

        internal override Transform BoundsTransform() { return m_RootBone != null ? m_RootBone : transform; }
    }

    /// <summary>How many bones may move each vertex.</summary>
    public enum SkinQuality
    {
        Auto = 0,
        Bone1 = 1,
        Bone2 = 2,
        Bone4 = 4
    }
}
