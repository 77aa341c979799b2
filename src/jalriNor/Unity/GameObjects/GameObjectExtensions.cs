/*
 * Helpers for finding, creating and removing GameObjects: child lookup by path, get-or-add for
 * components, find-or-create for objects, name lookup through a cached list, full-path building
 * and delayed destruction. GetGameObject is the lookup behind GameObjectPool. It scans its list
 * for a matching name and, only on a miss, asks the scene and appends whatever it finds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity.Res;

namespace jalriNor.Unity.GameObjects
{
    public static class GameObjectExtensions
    {
        /// <summary>
        /// The path must name an existing child, because the result of Find is dereferenced
        /// directly.
        /// </summary>
        public static T GetChild<T>(this GameObject gameObject, string path) where T : Component
        {
            return gameObject.transform.Find(path).GetComponent<T>();
        }
        public static GameObject GetChild(this GameObject gameObject, string path)
        {
            return gameObject.transform.Find(path).gameObject;
        }
        public static Component GetComponentOrNew(this GameObject gameObject, string typeName)
        {
            Component component = gameObject.GetComponent(typeName);
            if (component == null)
            {
                component = gameObject.AddComponent(typeName);
            }
            return component;
        }
        public static Component GetComponentOrNew(this GameObject gameObject, Type type)
        {
            Component component = gameObject.GetComponent(type);
            if (component == null)
            {
                component = gameObject.AddComponent(type);
            }
            return component;
        }
        public static T GetComponentOrNew<T>(this GameObject gameObject) where T : Component
        {
            T component = gameObject.GetComponent<T>();
            if (component == null)
            {
                component = gameObject.AddComponent<T>();
            }
            return component;
        }
        /// <summary>
        /// Returns the given object if it is not null, otherwise the first scene object with that
        /// name, otherwise a new root object with that name.
        /// </summary>
        public static GameObject FindOrNew(string name, GameObject gameObject)
        {
            if (gameObject == null)
            {
                gameObject = GameObject.Find(name);
            }
            if (gameObject == null)
            {
                gameObject = new GameObject(name);
            }
            return gameObject;
        }
        /// <summary>
        /// The check uses path under parent, but a created object is given name, so path and name
        /// must match for a later call to find it.
        /// </summary>
        public static GameObject FindOrNew(string name, string path, GameObject parent)
        {
            GameObject go = null;
            if (parent.transform.Find(path) == null)
            {
                go = new GameObject(name);
                go.transform.parent = parent.transform;
            }
            else
            {
                go = parent.transform.Find(path).gameObject;
            }
            return go;
        }
        public static GameObject FindOrNew(string name)
        {
            return FindOrNew(name, null);
        }
        public static GameObject GetGameObject(string name, List<GameObject> list)
        {
            GameObject gameObject = null;
            foreach (GameObject current in list)
            {
                try
                {
                    // Unity's overloaded == treats destroyed objects as null, so stale entries are
                    // skipped.
                    if (!(current == null))
                    {
                        if (!string.IsNullOrEmpty(current.name))
                        {
                            if (current.name.Equals(name))
                            {
                                gameObject = current;
                                return gameObject;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Devs.Logger.E(ex);
                }
            }
            // On a miss, the result of GameObject.Find is added to the list even when that result
            // is null.
            if (gameObject == null)
            {
                gameObject = GameObject.Find(name);
                list.Add(gameObject);
            }
            return gameObject;
        }
        /// <summary>
        /// Walks up the parents and prefixes each name, so Hand under Arm under Root gives
        /// Root/Arm/Hand.
        /// </summary>
        public static string GetFullPath(this GameObject go)
        {
            string text = go.name;
            while (go.transform.parent != null)
            {
                go = go.transform.parent.gameObject;
                text = go.name + "/" + text;
            }
            return text;
        }
        /// <summary>
        /// Only the first segment is found as a scene object, and the rest is resolved with
        /// transform.Find under it, so "Root/A/B" finds Root and then A/B.
        /// </summary>
        public static GameObject FindByPath(string path)
        {
            string[] array = path.Split(new char[]
            {
                '/'
            });
            GameObject gameObject = GameObject.Find(array[0]);
            if (array.Length > 1)
            {
                string text = path.Substring(array[0].Length + 1);
                gameObject = gameObject.transform.Find(text).gameObject;
            }
            return gameObject;
        }
        public static void DestroyDelay(this GameObject go, float delay)
        {
            // The null check covers the case where the object is destroyed elsewhere before the
            // delay ends.
            SingletonScript<Handler>.Instance.HandleDelay(delegate
            {
                if (go != null)
                {
                    UnityEngine.Object.Destroy(go);
                }
            }, delay, true);
        }
    }
}
