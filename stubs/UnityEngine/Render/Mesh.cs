// Stand-in for UnityEngine.Mesh, MeshFilter and CombineInstance: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>Vertex arrays and per-sub-mesh triangle lists; arrays go in and out as copies, as in Unity.</summary>
    public sealed class Mesh : Object
    {
        // Every change replaces an array rather than writing into it, so a memberwise copy
        // (Instantiate) never shares a change with its original.
        Vector3[] mVertices = new Vector3[0];
        Vector3[] mNormals = new Vector3[0];
        Vector2[] mUv = new Vector2[0];
        Vector2[] mUv2 = new Vector2[0];
        Color[] mColors = new Color[0];
        int[][] mSubMeshes = { new int[0] };
        Bounds mBounds;

        public Mesh() { name = ""; }

        public int vertexCount { get { return mVertices.Length; } }

        /// <summary>A copy of the vertex positions; setting takes a copy.</summary>
        public Vector3[] vertices
        {
            get { return (Vector3[])mVertices.Clone(); }
            set
            {
                Vector3[] v = value == null ? new Vector3[0] : (Vector3[])value.Clone();
                if (v.Length != mVertices.Length)
                {
                    // The other per-vertex arrays follow the new count, as Unity resizes them.
                    mNormals = Fit(mNormals, v.Length, Vector3.zero);
                    mUv = Fit(mUv, v.Length, Vector2.zero);
                    mUv2 = Fit(mUv2, v.Length, Vector2.zero);
                    mColors = Fit(mColors, v.Length, Color.white);
                }
                mVertices = v;
            }
        }

        static T[] Fit<T>(T[] array, int count, T fill)
        {
            if (array.Length == 0)
                return array;
            T[] result = new T[count];
            for (int i = 0; i < count; i++)
                result[i] = i < array.Length ? array[i] : fill;
            return result;
        }

        public Vector3[] normals
        {
            get { return (Vector3[])mNormals.Clone(); }
            set { mNormals = Checked(value, mNormals, "normals"); }
        }

        public Vector2[] uv
        {
            get { return (Vector2[])mUv.Clone(); }
            set { mUv = Checked(value, mUv, "uv"); }
        }

        public Vector2[] uv2
        {
            get { return (Vector2[])mUv2.Clone(); }
            set { mUv2 = Checked(value, mUv2, "uv2"); }
        }

        public Color[] colors
        {
            get { return (Color[])mColors.Clone(); }
            set { mColors = Checked(value, mColors, "colors"); }
        }

        // A per-vertex array must be empty or match the vertex count; otherwise it is refused
        // with an error and the old one kept, as Unity does.
        T[] Checked<T>(T[] value, T[] old, string what)
        {
            if (value == null || value.Length == 0)
                return new T[0];
            if (value.Length != mVertices.Length)
            {
                Debug.LogError("Mesh." + what + " is out of bounds. The supplied array needs to be the same size as the Mesh.vertices array.");
                return old;
            }
            return (T[])value.Clone();
        }

        /// <summary>The triangles of all sub-meshes, one after another; setting makes a single sub-mesh.</summary>
        public int[] triangles
        {
            get
            {
                List<int> all = new List<int>();
                foreach (int[] sub in mSubMeshes)
                    all.AddRange(sub);
                return all.ToArray();
            }
            set
            {
                int[] tris = CheckedTriangles(value);
                if (tris == null)
                    return;
                mSubMeshes = new[] { tris };
                RecalculateBounds();
            }
        }

        int[] CheckedTriangles(int[] value)
        {
            if (value == null)
                return new int[0];
            if (value.Length % 3 != 0)
            {
                Debug.LogError("Mesh: the number of triangle indices must be a multiple of 3.");
                return null;
            }
            foreach (int i in value)
                if (i < 0 || i >= mVertices.Length)
                {
                    Debug.LogError("Mesh: a triangle refers to vertex " + i + ", out of bounds of " + mVertices.Length + " vertices.");
                    return null;
                }
            return (int[])value.Clone();
        }

        /// <summary>Sub-mesh count; growing adds empty sub-meshes, shrinking drops the last ones.</summary>
        public int subMeshCount
        {
            get { return mSubMeshes.Length; }
            set
            {
                int count = Math.Max(0, value);
                int[][] subs = new int[count][];
                for (int i = 0; i < count; i++)
                    subs[i] = i < mSubMeshes.Length ? mSubMeshes[i] : new int[0];
                mSubMeshes = subs;
            }
        }

        public int[] GetTriangles(int submesh)
        {
            if (submesh < 0 || submesh >= mSubMeshes.Length)
            {
                Debug.LogError("Mesh.GetTriangles: sub-mesh index " + submesh + " is out of bounds.");
                return new int[0];
            }
            return (int[])mSubMeshes[submesh].Clone();
        }

        public int[] GetIndices(int submesh) { return GetTriangles(submesh); }

        public void SetTriangles(int[] triangles, int submesh)
        {
            if (submesh < 0 || submesh >= mSubMeshes.Length)
            {
                Debug.LogError("Mesh.SetTriangles: sub-mesh index " + submesh + " is out of bounds.");
                return;
            }
            int[] tris = CheckedTriangles(triangles);
            if (tris == null)
                return;
            int[][] subs = (int[][])mSubMeshes.Clone();
            subs[submesh] = tris;
            mSubMeshes = subs;
            RecalculateBounds();
        }

        /// <summary>The box around the vertices in the mesh's own space.</summary>
        public Bounds bounds
        {
            get { return mBounds; }
            set { mBounds = value; }
        }

        public void RecalculateBounds()
        {
            if (mVertices.Length == 0)
            {
                mBounds = new Bounds(Vector3.zero, Vector3.zero);
                return;
            }
            Bounds b = new Bounds(mVertices[0], Vector3.zero);
            for (int i = 1; i < mVertices.Length; i++)
                b.Encapsulate(mVertices[i]);
            mBounds = b;
        }

        /// <summary>Each vertex normal becomes the normalized sum of its triangles' area-weighted normals.</summary>
        public void RecalculateNormals()
        {
            Vector3[] n = new Vector3[mVertices.Length];
            foreach (int[] sub in mSubMeshes)
                for (int t = 0; t + 2 < sub.Length; t += 3)
                {
                    int a = sub[t], b = sub[t + 1], c = sub[t + 2];
                    Vector3 face = Vector3.Cross(mVertices[b] - mVertices[a], mVertices[c] - mVertices[a]);
                    n[a] += face;
                    n[b] += face;
                    n[c] += face;
                }
            for (int i = 0; i < n.Length; i++)
                n[i] = n[i].sqrMagnitude > 0f ? n[i].normalized : Vector3.zero;
            mNormals = n;
        }

        /// <summary>Reorders nothing: there is no GPU to optimize for.</summary>
        public void Optimize() { }

        public void MarkDynamic() { }

        /// <summary>Empties the mesh: no vertices, one empty sub-mesh.</summary>
        public void Clear()
        {
            mVertices = new Vector3[0];
            mNormals = new Vector3[0];
            mUv = new Vector2[0];
            mUv2 = new Vector2[0];
            mColors = new Color[0];
            mSubMeshes = new[] { new int[0] };
            mBounds = new Bounds(Vector3.zero, Vector3.zero);
        }

        public void Clear(bool keepVertexLayout) { Clear(); }

        /// <summary>A new mesh with the same contents (the arrays are never written in place, so they are shared).</summary>
        internal Mesh Copy()
        {
            Mesh m = new Mesh();
            m.mVertices = mVertices;
            m.mNormals = mNormals;
            m.mUv = mUv;
            m.mUv2 = mUv2;
            m.mColors = mColors;
            m.mSubMeshes = mSubMeshes;
            m.mBounds = mBounds;
            return m;
        }

        /// <summary>
        /// Replaces this mesh with the instances' meshes put together: each brings all its vertices
        /// (moved by its matrix when useMatrices) and the triangles of its sub-mesh, as one sub-mesh
        /// (mergeSubMeshes) or one sub-mesh each. Instances without a mesh are skipped.
        /// </summary>
        public void CombineMeshes(CombineInstance[] combine, bool mergeSubMeshes = true, bool useMatrices = true)
        {
            if (combine == null)
                throw new ArgumentNullException("combine");
            List<Vector3> verts = new List<Vector3>();
            List<Vector3> norms = new List<Vector3>();
            List<Vector2> uvs = new List<Vector2>();
            List<Vector2> uvs2 = new List<Vector2>();
            List<Color> cols = new List<Color>();
            bool anyNormals = false, anyUv = false, anyUv2 = false, anyColors = false;
            List<int[]> subs = new List<int[]>();
            foreach (CombineInstance ci in combine)
            {
                Mesh m = ci.mesh;
                if (m == null)
                    continue;
                if (ci.subMeshIndex < 0 || ci.subMeshIndex >= m.mSubMeshes.Length)
                {
                    Debug.LogError("Mesh.CombineMeshes: sub-mesh index " + ci.subMeshIndex + " is out of bounds of " + m.name);
                    continue;
                }
                int baseIndex = verts.Count;
                Matrix4x4 mat = ci.transform;
                Matrix4x4 normalMat = mat.inverse.transpose;
                int count = m.mVertices.Length;
                for (int i = 0; i < count; i++)
                {
                    verts.Add(useMatrices ? mat.MultiplyPoint(m.mVertices[i]) : m.mVertices[i]);
                    Vector3 normal = m.mNormals.Length == count ? m.mNormals[i] : Vector3.zero;
                    if (useMatrices && normal.sqrMagnitude > 0f)
                        normal = normalMat.MultiplyVector(normal).normalized;
                    norms.Add(normal);
                    uvs.Add(m.mUv.Length == count ? m.mUv[i] : Vector2.zero);
                    uvs2.Add(m.mUv2.Length == count ? m.mUv2[i] : Vector2.zero);
                    cols.Add(m.mColors.Length == count ? m.mColors[i] : Color.white);
                }
                anyNormals |= count > 0 && m.mNormals.Length == count;
                anyUv |= count > 0 && m.mUv.Length == count;
                anyUv2 |= count > 0 && m.mUv2.Length == count;
                anyColors |= count > 0 && m.mColors.Length == count;
                int[] src = m.mSubMeshes[ci.subMeshIndex];
                int[] tris = new int[src.Length];
                for (int i = 0; i < src.Length; i++)
                    tris[i] = src[i] + baseIndex;
                subs.Add(tris);
            }
            mVertices = verts.ToArray();
            mNormals = anyNormals ? norms.ToArray() : new Vector3[0];
            mUv = anyUv ? uvs.ToArray() : new Vector2[0];
            mUv2 = anyUv2 ? uvs2.ToArray() : new Vector2[0];
            mColors = anyColors ? cols.ToArray() : new Color[0];
            if (mergeSubMeshes || subs.Count == 0)
            {
                List<int> all = new List<int>();
                foreach (int[] s in subs)
                    all.AddRange(s);
                mSubMeshes = new[] { all.ToArray() };
            }
            else
                mSubMeshes = subs.ToArray();
            RecalculateBounds();
        }
    }

    /// <summary>Holds the mesh a MeshRenderer draws; mesh hands out this filter's own copy, made on first read.</summary>
    public class MeshFilter : Component
    {
        [SerializeField] Mesh m_Mesh;
        // The mesh this filter made for itself, which mesh does not copy again.
        Mesh mOwnMesh;

        public Mesh sharedMesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        /// <summary>This filter's own mesh: a copy of the shared one (or a new empty mesh), made once.</summary>
        public Mesh mesh
        {
            get
            {
                if (m_Mesh != null && ReferenceEquals(m_Mesh, mOwnMesh))
                    return m_Mesh;
                Mesh copy;
                if (m_Mesh == null)
                    copy = new Mesh();
                else
                {
                    copy = m_Mesh.Copy();
                    copy.name = m_Mesh.name + " Instance";
                }
                m_Mesh = copy;
                mOwnMesh = copy;
                return copy;
            }
            set { m_Mesh = value; }
        }
    }

    /// <summary>One mesh (one of its sub-meshes) and its matrix, for Mesh.CombineMeshes.</summary>
    public struct CombineInstance
    {
        Mesh m_Mesh;
        int m_SubMeshIndex;
        Matrix4x4 m_Transform;

        public Mesh mesh
        {
            get { return m_Mesh; }
            set { m_Mesh = value; }
        }

        public int subMeshIndex
        {
            get { return m_SubMeshIndex; }
            set { m_SubMeshIndex = value; }
        }

        public Matrix4x4 transform
        {
            get { return m_Transform; }
            set { m_Transform = value; }
        }
    }
}
