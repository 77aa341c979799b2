/*
 * Resolves scene objects, components and resource instances from unity3d URIs for a singleton
 * manager. The first path segment picks the source. GameObject and Component look up the last
 * segment in GameObjectPool. ResourcesGo and ResourcesCp pass everything after the root to
 * ResManager.Instantiate or InstantiateComponent. The string overloads and NewUri build such URIs,
 * and GetPaths, GetRootPath and GetParams split paths and query strings.
 */
using System;
using System.Collections.Specialized;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Devs;
using jalriNor.Unity;
using jalriNor.Unity.Res;

namespace jalriNor.Unity {
    public class AbsUnityManager<TInstance> : Singleton<TInstance> where TInstance : AbsUnityManager<TInstance> {
        public const string URI_SCHEME = "unity3d";
        public const string GAMEOBJECT = "GameObject";
        public const string COMPONENT = "Component";
        public const string RESOURCES_GO = "ResourcesGo";
        public const string RESOURCES_CP = "ResourcesCp";

        protected T _Get<T>(Uri uri) where T : class {
            // The scheme match ignores case. A null uri, another scheme, an unknown root or a
            // result that is not a T all return null.
            if (uri != null && URI_SCHEME.ToLower().Equals(uri.Scheme.ToLower())) {
                String[] paths = GetPaths(uri);
                String rootPath = paths[0];
                switch (rootPath) {
                    case GAMEOBJECT:
                        return GameObjectPool.Instance.Find(paths[paths.Length - 1]) as T;
                    case COMPONENT:
                        return GameObjectPool.Instance.FindComponent(paths[paths.Length - 1], typeof(T)) as T;
                    case RESOURCES_GO:
                        String uriString1 = uri.AbsolutePath;
                        String goPath = uriString1.Substring(uriString1.IndexOf(RESOURCES_GO) + RESOURCES_GO.Length + 1);
                        return ResManager.Instantiate(goPath) as T;
                    case RESOURCES_CP:
                        String uriString2 = uri.AbsolutePath;
                        String cpPath = uriString2.Substring(uriString2.IndexOf(RESOURCES_CP) + RESOURCES_CP.Length + 1);
                        return ResManager.InstantiateComponent(cpPath, typeof(T)) as T;
                    default:
                        break;
                }
            }
            return default(T);
        }

        protected T _Get<T>(String path) where T : class {
            // The empty authority after three slashes keeps the whole path in AbsolutePath.
            // GameObject/UI/Panel splits into GameObject, UI and Panel, and Panel is looked up.
            Uri uri = new Uri(URI_SCHEME + ":///" + path);
            return _Get<T>(uri);
        }

        protected T _Get<T>(String rootPath, String path) where T : class {
            Uri uri = new Uri(URI_SCHEME + ":///" + rootPath + "/" + path);
            return _Get<T>(uri);
        }

        public static Uri NewUri(string path) {
            return new Uri(URI_SCHEME + ":///" + path);
        }
        public static Uri NewUri(string rootPath, String path) {
            return new Uri(URI_SCHEME + ":///" + rootPath + "/" + path);
        }

        public static NameValueCollection GetParams(Uri uri) {
            return GetParams(uri.Query);
        }

        public static NameValueCollection GetParams(String query) {
            NameValueCollection ret = new NameValueCollection();
            if (!String.IsNullOrEmpty(query)) {
                if (query.StartsWith("?")) {
                    query = query.Substring(1);
                }
                // Values are not unescaped. a=1&b gives a=1 and b=null, a=1=2 keeps only 1, and a
                // repeated key adds a second value under the same name.
                String[] paramss = query.Split('&');
                foreach (String parm in paramss) {
                    String[] psss = parm.Split('=');
                    ret.Add(psss[0], psss.Length > 1 ? psss[1] : null);
                }
            }
            return ret;
        }

        public static String[] GetPaths(Uri uri) {
            return GetPaths(uri.AbsolutePath);
        }

        public static String[] GetPaths(String path) {
            // Null or empty input returns null. One leading slash is dropped, and a trailing slash
            // leaves a final empty segment: /a/b/ gives a, b and an empty string.
            if (!String.IsNullOrEmpty(path)) {
                if (path.StartsWith("/")) {
                    path = path.Substring(1);
                }
                return path.Split('/');
            }
            return null;
        }

        public static String GetRootPath(Uri uri) {
            return GetRootPath(uri.AbsolutePath);
        }

        public static String GetRootPath(String path) {
            if (!String.IsNullOrEmpty(path)) {
                if (path.StartsWith("/")) {
                    path = path.Substring(1);
                }
                return path.Split('/')[0];
            }
            return null;
        }
    }
}
