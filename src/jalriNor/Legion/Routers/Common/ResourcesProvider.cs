/*
 * Static front for loading and copying assets by path, the router-side twin of ResManager. A plain
 * path (or one with the local prefix "l://") is read from Resources. A path "r://bundle.asset"
 * names an asset inside a downloaded asset bundle: the bundle record is found through
 * AssetBundleLoader by its file name "bundle.assetbundle", loaded, and the asset read from it.
 * Whatever fails (no such path, no such bundle, a bundle that does not load, an asset of another
 * type) gives null, both to the synchronous callers and to the callbacks.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

namespace jalriNor.Legion.Routers.Common
{
	public static class ResourcesProvider
	{
		private const string PREFIX_LOCAL = "l://";
		private const string PREFIX_REMOTE = "r://";
		private const string BUNDLE_EXT = ".assetbundle";

		/// <summary>
		/// A copy of the asset at a Resources path, or null.
		/// </summary>
		public static T Instantiate<T>(string path) where T : Object
		{
			return Clone(Load(path, typeof(T))) as T;
		}

		/// <summary>
		/// Copies the prefab at a Resources path and returns the copy's T, or null when there is no
		/// prefab or the copy has no T.
		/// </summary>
		public static T InstantiateComponent<T>(string path) where T : Component
		{
			return CloneComponent<T>(Load(path, typeof(GameObject)) as GameObject);
		}

		/// <summary>
		/// Passes the asset itself, not a copy, to onLoaded. A Resources path calls back during this
		/// call, a bundle path once the bundle has loaded.
		/// </summary>
		public static void LoadAsync<T>(string path, Action<T> onLoaded) where T : Object
		{
			LoadAny(path, typeof(T), asset => {
				if (onLoaded != null)
				{
					onLoaded(asset as T);
				}
			});
		}

		/// <summary>
		/// Passes a copy of the asset to onLoaded, or null.
		/// </summary>
		public static void InstantiateAsync<T>(string path, Action<T> onLoaded) where T : Object
		{
			LoadAny(path, typeof(T), asset => {
				T copy = Clone(asset) as T;
				if (onLoaded != null)
				{
					onLoaded(copy);
				}
			});
		}

		/// <summary>
		/// Copies the loaded prefab and passes the copy's T to onLoaded, or null.
		/// </summary>
		public static void InstantiateCompAsync<T>(string path, Action<T> onLoaded) where T : Component
		{
			LoadAny(path, typeof(GameObject), asset => {
				T comp = CloneComponent<T>(asset as GameObject);
				if (onLoaded != null)
				{
					onLoaded(comp);
				}
			});
		}

		private static Object Load(string path, Type type)
		{
			if (string.IsNullOrEmpty(path))
			{
				return null;
			}
			return Resources.Load(path.Replace(PREFIX_LOCAL, string.Empty), type);
		}

		private static Object Clone(Object orig)
		{
			return orig == null ? null : Object.Instantiate(orig);
		}

		/// <summary>
		/// As ResManager does, the copy takes the original's parent, position and rotation.
		/// </summary>
		private static T CloneComponent<T>(GameObject orig) where T : Component
		{
			if (orig == null)
			{
				return null;
			}
			GameObject go = Object.Instantiate(orig) as GameObject;
			if (go == null)
			{
				return null;
			}
			go.transform.parent = orig.transform.parent;
			go.transform.position = orig.transform.position;
			go.transform.rotation = orig.transform.rotation;
			return go.GetComponent<T>();
		}

		/// <summary>
		/// Calls onLoaded exactly once with the asset or null, unless the bundle load never ends.
		/// </summary>
		private static void LoadAny(string path, Type type, Action<Object> onLoaded)
		{
			if (string.IsNullOrEmpty(path) || !path.Contains(PREFIX_REMOTE))
			{
				onLoaded(Load(path, type));
				return;
			}

			// "r://weapons.sniper_01_asl": bundle file weapons.assetbundle, asset sniper_01_asl.
			string name = path.Replace(PREFIX_REMOTE, string.Empty);
			int dot = name.IndexOf('.');
			AssetBundleData assetBundleData = null;
			if (dot > 0 && dot < name.Length - 1)
			{
				try
				{
					assetBundleData = AssetBundleLoader.Instance.GetAssetBundleDataByAssetBundleName(name.Substring(0, dot) + BUNDLE_EXT);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
			if (assetBundleData == null)
			{
				onLoaded(null);
				return;
			}

			string assetName = name.Substring(dot + 1);
			AssetBundleLoader.Instance.Load<Object>(assetBundleData, (assetBundleEvent, data) => {
				Object asset = null;
				if (assetBundleEvent == AssetBundleEvent.Loaded)
				{
					try
					{
						asset = data.assetBundle.Load(assetName, type);
					}
					catch (Exception e)
					{
						Debug.LogException(e);
					}
				}
				onLoaded(asset);
			});
		}
	}
}
