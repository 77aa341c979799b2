// Stand-in for UnityEngine.Resources: plain C# replacement, not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Loads what the game asks for by path: Resources/&lt;path&gt;.prefab is read (prefab text format)
    /// into a template that never runs; art that is not there (textures, materials, clips,
    /// shaders) comes back as a blank object of the asked type named after the path.
    /// </summary>
    public static class Resources
    {
        static string sRoot;
        static readonly Dictionary<string, Object> sCache = new Dictionary<string, Object>();

        /// <summary>The folder of the loadable files: the Resources folder beside Game.csproj.</summary>
        public static string Root
        {
            get
            {
                if (sRoot == null)
                    sRoot = FindRoot();
                return sRoot;
            }
            set
            {
                sRoot = value;
                lock (sCache)
                    sCache.Clear();
            }
        }

        static string FindRoot()
        {
            foreach (string start in new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory })
                for (DirectoryInfo d = new DirectoryInfo(start); d != null; d = d.Parent)
                    if (File.Exists(Path.Combine(d.FullName, "Game.csproj")) && Directory.Exists(Path.Combine(d.FullName, "Resources")))
                        return Path.Combine(d.FullName, "Resources");
            return Path.Combine(Directory.GetCurrentDirectory(), "Resources");
        }

        public static Object Load(string path) { return Load(path, typeof(Object)); }

        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        public static Object Load(string path, Type systemTypeInstance)
        {
            Type type = systemTypeInstance ?? typeof(Object);
            GameObject prefab = LoadPrefab(path);
            if (prefab != null)
            {
                if (type.IsAssignableFrom(typeof(GameObject)))
                    return prefab;
                if (typeof(Component).IsAssignableFrom(type))
                    return prefab.GetComponent(type);
            }
            if (type == typeof(Object))
                type = ArtType(path);
            if (type.IsAssignableFrom(typeof(GameObject)) || typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                return null;
            string key = type.FullName + ":" + path;
            lock (sCache)
            {
                Object blank;
                if (!sCache.TryGetValue(key, out blank))
                {
                    blank = (Object)Activator.CreateInstance(type, true);
                    blank.name = Path.GetFileName(path);
                    sCache[key] = blank;
                }
                return blank;
            }
        }

        /// <summary>
        /// For a load that asks no type: the type that a placeholder art file at the path names by
        /// its extension (Resources/&lt;path&gt;.mat a Material, .png a Texture2D), else Object (nothing).
        /// </summary>
        static Type ArtType(string path)
        {
            if (!string.IsNullOrEmpty(path) && File.Exists(Path.Combine(Root, path + ".mat")))
                return typeof(Material);
            if (!string.IsNullOrEmpty(path) && File.Exists(Path.Combine(Root, path + ".png")))
                return typeof(Texture2D);
            return typeof(Object);
        }

        /// <summary>The template of Resources/&lt;path&gt;.prefab, read once; null when there is none.</summary>
        internal static GameObject LoadPrefab(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;
            lock (sCache)
            {
                Object cached;
                if (sCache.TryGetValue("prefab:" + path, out cached))
                    return (GameObject)cached;
                string file = Path.Combine(Root, path + ".prefab");
                GameObject go = File.Exists(file) ? PrefabReader.Read(File.ReadAllText(file), path) : null;
                sCache["prefab:" + path] = go;
                return go;
            }
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }

        public static ResourceRequest LoadAsync(string path, Type type)
        {
            ResourceRequest request = new ResourceRequest();
            request.mAsset = Load(path, type);
            request.Finish();
            return request;
        }

        public static T[] LoadAll<T>(string path) where T : Object
        {
            T one = Load<T>(path);
            return one == null ? new T[0] : new[] { one };
        }

        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets()
        {
            AsyncOperation op = new AsyncOperation();
            op.Finish();
            return op;
        }
    }
}
