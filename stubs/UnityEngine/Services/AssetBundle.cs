// Stand-in for UnityEngine.AssetBundle, AssetBundleRequest and AssetBundleCreateRequest: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A bundle of prefabs in the stand-in's own format: a UTF-8 text file of sections, each
    /// opened by a line "--- name" and holding one prefab in the engine's prefab text format
    /// (see PrefabReader). Text before the first section may only be blank lines or # comments.
    /// A loaded prefab is a template (an asset that never runs) named after its section;
    /// Instantiate clones it. A section named "Scene.unity" is a scene: while its bundle is loaded,
    /// Application.LoadLevel("Scene") builds its root object. Unity's binary bundles are not read:
    /// loading one gives null.
    /// </summary>
    public sealed class AssetBundle : Object
    {
        /// <summary>One section: its name, its text and its template once read.</summary>
        sealed class Entry
        {
            public string Name;
            public string Text;
            public GameObject Asset;
            public bool Failed;
        }

        readonly List<Entry> mEntries = new List<Entry>();

        /// <summary>The bundles made and not yet unloaded, whose scenes can be loaded.</summary>
        static readonly List<AssetBundle> sLoaded = new List<AssetBundle>();

        AssetBundle() { }

        /// <summary>The bundle in the bytes, or null (with an error logged) when they are not one.</summary>
        public static AssetBundle CreateFromMemoryImmediate(byte[] binary) { return FromBytes(binary, ""); }

        public static AssetBundle LoadFromMemory(byte[] binary) { return FromBytes(binary, ""); }

        /// <summary>Reads the bundle at once; the request is already done.</summary>
        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            AssetBundleCreateRequest request = new AssetBundleCreateRequest();
            request.mAssetBundle = FromBytes(binary, "");
            request.Finish();
            return request;
        }

        /// <summary>The bundle in the file, or null (with an error logged).</summary>
        public static AssetBundle CreateFromFile(string path)
        {
            byte[] bytes;
            try
            {
                bytes = File.ReadAllBytes(path);
            }
            catch (Exception e)
            {
                Debug.LogError("Unable to open archive file: " + path + " (" + e.Message + ")");
                return null;
            }
            return FromBytes(bytes, Path.GetFileName(path));
        }

        public static AssetBundle LoadFromFile(string path) { return CreateFromFile(path); }

        internal static AssetBundle FromBytes(byte[] binary, string name)
        {
            if (binary == null || binary.Length == 0)
            {
                Debug.LogError("The AssetBundle is empty");
                return null;
            }
            string text;
            try
            {
                text = new UTF8Encoding(false, true).GetString(binary);
            }
            catch (ArgumentException)
            {
                Debug.LogError("The AssetBundle '" + name + "' can't be loaded: it is not a stand-in bundle (not text)");
                return null;
            }
            if (text.Length > 0 && text[0] == '\uFEFF')
                text = text.Substring(1);
            AssetBundle bundle = new AssetBundle();
            bundle.name = name ?? "";
            StringBuilder section = null;
            Entry current = null;
            foreach (string raw in text.Replace("\r", "").Split('\n'))
            {
                if (raw.StartsWith("--- ") || raw.TrimEnd() == "---")
                {
                    if (current != null)
                        current.Text = section.ToString();
                    string entryName = raw.Length > 4 ? raw.Substring(4).Trim() : "";
                    if (entryName.Length == 0)
                    {
                        Debug.LogError("The AssetBundle '" + name + "' can't be loaded: a section has no name");
                        return null;
                    }
                    current = new Entry { Name = entryName };
                    bundle.mEntries.Add(current);
                    section = new StringBuilder();
                    continue;
                }
                if (current == null)
                {
                    string t = raw.Trim();
                    if (t.Length == 0 || t.StartsWith("#"))
                        continue;
                    Debug.LogError("The AssetBundle '" + name + "' can't be loaded: it is not a stand-in bundle (no '--- name' line first)");
                    return null;
                }
                section.Append(raw).Append('\n');
            }
            if (current == null)
            {
                Debug.LogError("The AssetBundle '" + name + "' can't be loaded: it holds no '--- name' section");
                return null;
            }
            current.Text = section.ToString();
            lock (sLoaded)
                sLoaded.Add(bundle);
            return bundle;
        }

        /// <summary>Builds the root object of the scene of that name from a loaded bundle, if one holds it.</summary>
        internal static void BuildScene(string scene)
        {
            AssetBundle[] loaded;
            lock (sLoaded)
                loaded = sLoaded.ToArray();
            foreach (AssetBundle bundle in loaded)
                foreach (Entry e in bundle.mEntries)
                    if (e.Name.EndsWith(".unity", StringComparison.OrdinalIgnoreCase) && ShortName(e.Name) == scene && bundle.Asset(e) != null)
                    {
                        Instantiate(e.Asset).name = e.Asset.name;
                        return;
                    }
        }

        /// <summary>The last part of a path without its extension.</summary>
        static string ShortName(string name)
        {
            string s = name.Replace('\\', '/');
            int slash = s.LastIndexOf('/');
            if (slash >= 0)
                s = s.Substring(slash + 1);
            int dot = s.LastIndexOf('.');
            return dot > 0 ? s.Substring(0, dot) : s;
        }

        /// <summary>The section of that name (ignoring case), or of that short name.</summary>
        Entry Find(string name)
        {
            if (name == null)
                return null;
            foreach (Entry e in mEntries)
                if (string.Equals(e.Name, name, StringComparison.OrdinalIgnoreCase))
                    return e;
            foreach (Entry e in mEntries)
                if (string.Equals(ShortName(e.Name), ShortName(name), StringComparison.OrdinalIgnoreCase))
                    return e;
            return null;
        }

        /// <summary>The section's template, read on first use; null (logged) when its text is broken.</summary>
        GameObject Asset(Entry e)
        {
            if (e.Asset != null || e.Failed)
                return e.Asset;
            try
            {
                e.Asset = PrefabReader.Read(e.Text, name + "/" + e.Name);
                e.Asset.name = ShortName(e.Name);
            }
            catch (FormatException ex)
            {
                e.Failed = true;
                Debug.LogError("AssetBundle " + name + ": " + ex.Message);
            }
            return e.Asset;
        }

        bool Usable()
        {
            if (mDestroyed)
            {
                Debug.LogError("The AssetBundle has been unloaded");
                return false;
            }
            return true;
        }

        static Object AsType(GameObject go, Type type)
        {
            if (go == null)
                return null;
            if (type == null || type.IsAssignableFrom(typeof(GameObject)))
                return go;
            if (typeof(Component).IsAssignableFrom(type))
                return go.GetComponent(type);
            return null;
        }

        /// <summary>The first section's asset.</summary>
        public Object mainAsset
        {
            get { return Usable() && mEntries.Count > 0 ? Asset(mEntries[0]) : null; }
        }

        public bool Contains(string name) { return Find(name) != null; }

        public Object Load(string name) { return Load(name, typeof(Object)); }

        /// <summary>The named asset as the type (a GameObject, or its component of that type), or null.</summary>
        public Object Load(string name, Type type)
        {
            if (!Usable())
                return null;
            Entry e = Find(name);
            return e == null ? null : AsType(Asset(e), type);
        }

        public Object LoadAsset(string name) { return Load(name, typeof(Object)); }

        public Object LoadAsset(string name, Type type) { return Load(name, type); }

        public T LoadAsset<T>(string name) where T : Object { return Load(name, typeof(T)) as T; }

        public AssetBundleRequest LoadAsync(string name, Type type) { return LoadAssetAsync(name, type); }

        public AssetBundleRequest LoadAssetAsync(string name) { return LoadAssetAsync(name, typeof(Object)); }

        public AssetBundleRequest LoadAssetAsync<T>(string name) where T : Object { return LoadAssetAsync(name, typeof(T)); }

        /// <summary>Loads at once; the request is already done.</summary>
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            AssetBundleRequest request = new AssetBundleRequest();
            request.mAsset = Load(name, type);
            request.mAllAssets = request.mAsset == null ? new Object[0] : new[] { request.mAsset };
            request.Finish();
            return request;
        }

        public Object[] LoadAll() { return LoadAll(typeof(Object)); }

        /// <summary>Every asset of the bundle that is (or has a component) of the type.</summary>
        public Object[] LoadAll(Type type)
        {
            List<Object> all = new List<Object>();
            if (!Usable())
                return all.ToArray();
            foreach (Entry e in mEntries)
            {
                Object o = AsType(Asset(e), type);
                if (o != null)
                    all.Add(o);
            }
            return all.ToArray();
        }

        public Object[] LoadAllAssets() { return LoadAll(typeof(Object)); }

        public Object[] LoadAllAssets(Type type) { return LoadAll(type); }

        public T[] LoadAllAssets<T>() where T : Object { return Array.ConvertAll(LoadAll(typeof(T)), o => (T)o); }

        /// <summary>The section names, in file order.</summary>
        public string[] GetAllAssetNames() { return mEntries.ConvertAll(e => e.Name).ToArray(); }

        /// <summary>
        /// Frees the bundle: it then compares equal to null; with true the templates loaded from it
        /// are destroyed too (clones already made stay).
        /// </summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (mDestroyed)
                return;
            if (unloadAllLoadedObjects)
                foreach (Entry e in mEntries)
                    if (e.Asset != null)
                        DestroyImmediate(e.Asset, true);
            mDestroyed = true;
            lock (sLoaded)
                sLoaded.Remove(this);
        }
    }

    /// <summary>A load from an AssetBundle; the stand-in's loads finish at once.</summary>
    public class AssetBundleRequest : AsyncOperation
    {
        internal Object mAsset;
        internal Object[] mAllAssets = new Object[0];

        public Object asset { get { return mAsset; } }

        public Object[] allAssets { get { return mAllAssets; } }
    }

    /// <summary>The making of an AssetBundle from bytes; the stand-in's finish at once.</summary>
    public class AssetBundleCreateRequest : AsyncOperation
    {
        internal AssetBundle mAssetBundle;

        public AssetBundle assetBundle { get { return mAssetBundle; } }
    }
}
