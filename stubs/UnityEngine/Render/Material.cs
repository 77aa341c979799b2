// Stand-in for UnityEngine.Material and Shader: plain C# replacement, not Unity's code.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>A shader and its property values (colours, floats, vectors, textures with offset and scale), kept by property id.</summary>
    public class Material : Object
    {
        Shader mShader;
        int mRenderQueue = -1;
        Dictionary<int, Color> mColors = new Dictionary<int, Color>();
        Dictionary<int, float> mFloats = new Dictionary<int, float>();
        Dictionary<int, Vector4> mVectors = new Dictionary<int, Vector4>();
        Dictionary<int, Texture> mTextures = new Dictionary<int, Texture>();
        Dictionary<int, Vector2> mOffsets = new Dictionary<int, Vector2>();
        Dictionary<int, Vector2> mScales = new Dictionary<int, Vector2>();
        // The material whose property tables these are: a memberwise copy (Instantiate) still
        // points at the original's, and takes copies of its own before it reads or writes them.
        object mOwner;

        static readonly int sColor = Shader.PropertyToID("_Color");
        static readonly int sMainTex = Shader.PropertyToID("_MainTex");

        /// <summary>A blank material (placeholder art) with the "Diffuse" shader.</summary>
        Material() : this(Shader.Find("Diffuse")) { }

        public Material(Shader shader)
        {
            mOwner = this;
            mShader = shader;
            name = "";
        }

        /// <summary>A copy of the source's shader, property values and render queue.</summary>
        public Material(Material source)
        {
            mOwner = this;
            if (source == null)
                return;
            source.Own();
            mShader = source.mShader;
            mRenderQueue = source.mRenderQueue;
            name = source.name;
            CopyTables(source);
        }

        void CopyTables(Material source)
        {
            mColors = new Dictionary<int, Color>(source.mColors);
            mFloats = new Dictionary<int, float>(source.mFloats);
            mVectors = new Dictionary<int, Vector4>(source.mVectors);
            mTextures = new Dictionary<int, Texture>(source.mTextures);
            mOffsets = new Dictionary<int, Vector2>(source.mOffsets);
            mScales = new Dictionary<int, Vector2>(source.mScales);
        }

        void Own()
        {
            if (ReferenceEquals(mOwner, this))
                return;
            mOwner = this;
            CopyTables(this);
        }

        internal override void SetName(string value)
        {
            Own();
            base.SetName(value);
        }

        public Shader shader
        {
            get { return mShader; }
            set { mShader = value; }
        }

        /// <summary>The "_Color" property.</summary>
        public Color color
        {
            get { return GetColor(sColor); }
            set { SetColor(sColor, value); }
        }

        /// <summary>The "_MainTex" property.</summary>
        public Texture mainTexture
        {
            get { return GetTexture(sMainTex); }
            set { SetTexture(sMainTex, value); }
        }

        public Vector2 mainTextureOffset
        {
            get { return GetTextureOffset(sMainTex); }
            set { SetTextureOffset(sMainTex, value); }
        }

        public Vector2 mainTextureScale
        {
            get { return GetTextureScale(sMainTex); }
            set { SetTextureScale(sMainTex, value); }
        }

        /// <summary>The draw order queue: the shader's unless set (-1 goes back to the shader's).</summary>
        public int renderQueue
        {
            get { return mRenderQueue >= 0 ? mRenderQueue : (mShader != null ? mShader.renderQueue : 2000); }
            set { mRenderQueue = value; }
        }

        /// <summary>True for a property that was set, and always for "_Color" and "_MainTex".</summary>
        public bool HasProperty(string propertyName) { return HasProperty(Shader.PropertyToID(propertyName)); }

        public bool HasProperty(int nameID)
        {
            Own();
            return nameID == sColor || nameID == sMainTex || mColors.ContainsKey(nameID) || mFloats.ContainsKey(nameID)
                || mVectors.ContainsKey(nameID) || mTextures.ContainsKey(nameID) || mOffsets.ContainsKey(nameID) || mScales.ContainsKey(nameID);
        }

        public void SetColor(string propertyName, Color color) { SetColor(Shader.PropertyToID(propertyName), color); }

        public void SetColor(int nameID, Color color)
        {
            Own();
            mColors[nameID] = color;
        }

        /// <summary>The colour set under that name; white when none was set.</summary>
        public Color GetColor(string propertyName) { return GetColor(Shader.PropertyToID(propertyName)); }

        public Color GetColor(int nameID)
        {
            Own();
            Color c;
            return mColors.TryGetValue(nameID, out c) ? c : Color.white;
        }

        public void SetFloat(string propertyName, float value) { SetFloat(Shader.PropertyToID(propertyName), value); }

        public void SetFloat(int nameID, float value)
        {
            Own();
            mFloats[nameID] = value;
        }

        /// <summary>The float set under that name; 0 when none was set.</summary>
        public float GetFloat(string propertyName) { return GetFloat(Shader.PropertyToID(propertyName)); }

        public float GetFloat(int nameID)
        {
            Own();
            float f;
            return mFloats.TryGetValue(nameID, out f) ? f : 0f;
        }

        /// <summary>Kept as a float, as shaders do.</summary>
        public void SetInt(string propertyName, int value) { SetFloat(propertyName, value); }

        public void SetInt(int nameID, int value) { SetFloat(nameID, value); }

        public int GetInt(string propertyName) { return (int)GetFloat(propertyName); }

        public int GetInt(int nameID) { return (int)GetFloat(nameID); }

        public void SetVector(string propertyName, Vector4 vector) { SetVector(Shader.PropertyToID(propertyName), vector); }

        public void SetVector(int nameID, Vector4 vector)
        {
            Own();
            mVectors[nameID] = vector;
        }

        /// <summary>The vector set under that name; zero when none was set.</summary>
        public Vector4 GetVector(string propertyName) { return GetVector(Shader.PropertyToID(propertyName)); }

        public Vector4 GetVector(int nameID)
        {
            Own();
            Vector4 v;
            return mVectors.TryGetValue(nameID, out v) ? v : Vector4.zero;
        }

        public void SetTexture(string propertyName, Texture texture) { SetTexture(Shader.PropertyToID(propertyName), texture); }

        public void SetTexture(int nameID, Texture texture)
        {
            Own();
            mTextures[nameID] = texture;
        }

        /// <summary>The texture set under that name; null when none was set.</summary>
        public Texture GetTexture(string propertyName) { return GetTexture(Shader.PropertyToID(propertyName)); }

        public Texture GetTexture(int nameID)
        {
            Own();
            Texture t;
            return mTextures.TryGetValue(nameID, out t) ? t : null;
        }

        public void SetTextureOffset(string propertyName, Vector2 offset) { SetTextureOffset(Shader.PropertyToID(propertyName), offset); }

        public void SetTextureOffset(int nameID, Vector2 offset)
        {
            Own();
            mOffsets[nameID] = offset;
        }

        /// <summary>The texture offset set under that name; zero when none was set.</summary>
        public Vector2 GetTextureOffset(string propertyName) { return GetTextureOffset(Shader.PropertyToID(propertyName)); }

        public Vector2 GetTextureOffset(int nameID)
        {
            Own();
            Vector2 v;
            return mOffsets.TryGetValue(nameID, out v) ? v : Vector2.zero;
        }

        public void SetTextureScale(string propertyName, Vector2 scale) { SetTextureScale(Shader.PropertyToID(propertyName), scale); }

        public void SetTextureScale(int nameID, Vector2 scale)
        {
            Own();
            mScales[nameID] = scale;
        }

        /// <summary>The texture scale set under that name; (1, 1) when none was set.</summary>
        public Vector2 GetTextureScale(string propertyName) { return GetTextureScale(Shader.PropertyToID(propertyName)); }

        public Vector2 GetTextureScale(int nameID)
        {
            Own();
            Vector2 v;
            return mScales.TryGetValue(nameID, out v) ? v : Vector2.one;
        }

        /// <summary>Takes the other material's property values (not its shader or queue).</summary>
        public void CopyPropertiesFromMaterial(Material mat)
        {
            if (mat == null)
                return;
            Own();
            mat.Own();
            CopyTables(mat);
        }
    }

    /// <summary>A shader known only by its name; Find hands out one cached shader per name.</summary>
    public sealed class Shader : Object
    {
        static readonly Dictionary<string, Shader> sShaders = new Dictionary<string, Shader>();
        static readonly Dictionary<string, int> sPropertyIds = new Dictionary<string, int>();

        Shader() { }

        /// <summary>The shader of that name, made on first request; never null.</summary>
        public static Shader Find(string name)
        {
            string key = name ?? "";
            lock (sShaders)
            {
                Shader s;
                if (!sShaders.TryGetValue(key, out s) || s == null)
                {
                    s = new Shader();
                    s.name = key;
                    sShaders[key] = s;
                }
                return s;
            }
        }

        /// <summary>A number standing for the property name, the same for the same name.</summary>
        public static int PropertyToID(string name)
        {
            string key = name ?? "";
            lock (sPropertyIds)
            {
                int id;
                if (!sPropertyIds.TryGetValue(key, out id))
                {
                    id = sPropertyIds.Count + 1;
                    sPropertyIds[key] = id;
                }
                return id;
            }
        }

        public bool isSupported { get { return true; } }

        /// <summary>3000 (transparent) for names with "Transparent" or "Particles", else 2000 (geometry).</summary>
        public int renderQueue
        {
            get
            {
                string n = name;
                return n.Contains("Transparent") || n.Contains("Particles") ? 3000 : 2000;
            }
        }
    }
}
