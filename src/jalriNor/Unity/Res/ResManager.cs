/*
 * Static front for loading Unity Resources by path, either directly or through callback-based
 * loaders, and for instantiating copies. Paths containing the remote prefix get a
 * RemoteObjectLoader, and others get a LocalObjectLoader that strips the local prefix and loads
 * from Resources. The async methods go through these loaders, and a local loader invokes the
 * callback during the call itself.
 */
using System;
using UnityEngine;
using jalriNor.Datas.Sqlites.Orm;
using Object = UnityEngine.Object;

namespace jalriNor.Unity.Res
{
	public class ResManager
	{
		public const string PREFIX_LOCAL="l://";
		public const string PREFIX_REMOTE="r://";
		

		
		public static Object Load(string path){
			return Resources.Load(path);
		}
		public static T Load<T>(string path) where T:Object{
			// Returns null both when nothing is at the path and when the asset is not a T.
			return Resources.Load(path) as T;
		}

		public static void LoadAsync(string path,Action<Object> onLoaded){
			ResManager.NewObjectLoader(path).Load<Object>(onLoaded);
		}
		public static void LoadAsync<T>(string path,Action<T> onLoaded) where T:Object{
			ResManager.NewObjectLoader(path).Load<T>(onLoaded);
		}


		public static void InstantiateAsync(string path,Action<Object> onLoaded){
			// A missing asset never reaches onLoaded. The callback receives a new copy, not the
			// loaded asset.
			ResManager.LoadAsync(path,(obj)=>{
				if(obj!=null){
					Object orig = GameObject.Instantiate(obj);
					if(onLoaded!=null){
						onLoaded(orig);
					}
				}
			});

		}
		public static void InstantiateAsync<T>(string path,Action<T> onLoaded) where T:Object{
			ResManager.LoadAsync<T>(path,(obj)=>{
				if(obj!=null){
					Object orig = GameObject.Instantiate(obj);
					if(onLoaded!=null){
						onLoaded(orig as T);
					}
				}
			});
		}
		
		
		/// <summary>
		/// Loads the prefab without instantiating it, so the returned component belongs to the
		/// asset. The result is null when the path holds no GameObject.
		/// </summary>
		public static T LoadComponent<T>(string path) where T:Component{
			GameObject obj=Resources.Load(path) as GameObject;
			if(obj!=null){
				return obj.GetComponent<T>();
			}else{
				return default(T);
			}
		}
		public static void Unload(Object assetToUnload){
			Resources.UnloadAsset (assetToUnload);
		}
	 	public static void UnloadUnusedAssets(){
			Resources.UnloadUnusedAssets();
		}
		
		
		
		public static  Object Instantiate(string path){
			return GameObject.Instantiate(Load(path));
		}
		public static T Instantiate<T>(string path) where T:Object{
			// The cast yields null when the copy is not a T.
			return GameObject.Instantiate(Load(path)) as T;
		}
		public static T InstantiateComponent<T>(string path) where T:Component{
			GameObject orig=Load<GameObject>(path);
			return InstantiateComponent<T>(orig);
		}
		public static T InstantiateComponent<T>(GameObject orig) where T:Component{
			// The copy takes the original's parent, position and rotation, and then its T
			// component is returned, or null if it has none.
			GameObject obj=GameObject.Instantiate(orig) as GameObject;
			obj.transform.parent=orig.transform.parent;
			obj.transform.position=orig.transform.position;
			obj.transform.rotation=orig.transform.rotation;
			return obj.GetComponent<T>();
		}
		
		public static Component InstantiateComponent(string path,Type type){
			GameObject orig=Load<GameObject>(path);
			return InstantiateComponent(orig,type);
		}
		public static Component InstantiateComponent(GameObject orig,Type type){
			GameObject obj=GameObject.Instantiate(orig) as GameObject;
			obj.transform.parent=orig.transform.parent;
			obj.transform.position=orig.transform.position;
			obj.transform.rotation=orig.transform.rotation;
			return obj.GetComponent(type);
		}
		
		


		/// <summary>
		/// 暂时没有指导意义的API接口。
		/// </summary>
		/// <param name="path">Path.</param>
		
		public static AbsObjectLoader NewObjectLoader(string path){
			AbsObjectLoader loader=null;
			// Uses Contains rather than a prefix test, so the remote prefix anywhere in the path
			// selects the remote loader.
			if(path.Contains(PREFIX_REMOTE)){
				loader=new RemoteObjectLoader(path);
			}else{
				loader=new LocalObjectLoader(path);
			}
			
			return loader;
		}
		public abstract class AbsObjectLoader{
			public string path;
			public AbsObjectLoader ()
			{
			}
			public AbsObjectLoader (string path)
			{
				this.path=path;
			}
			public abstract void Load<T>(Action<T> onLoaded) where T : Object;
		}
		public  class LocalObjectLoader:AbsObjectLoader{
			
			
			public LocalObjectLoader (string path):base (path)
			{
				// Only the local prefix is removed, and the rest is used as a Resources path.
				this.path=path.Replace(PREFIX_LOCAL,string.Empty);
			}
			public override void Load<T> (Action<T> onLoaded)
			{
				
				Object obj = Resources.Load(path);
				if(obj!=null){
					// A missing asset means onLoaded is never called. An asset that is not a T
					// makes the cast throw.
					onLoaded ((T)obj);
				}
			}
			
		}
		
		
		
		public  class RemoteObjectLoader:AbsObjectLoader{
			public string assetBundleName,objName;
			
			
			public RemoteObjectLoader (string path):base (path)
			{
				// The text after the remote prefix is read as bundle.object. With no dot, strs[1]
				// throws, and anything after a second dot is dropped.
				string[] strs=path.Replace(PREFIX_REMOTE,string.Empty).Split('.');
				assetBundleName=strs[0];
				objName=strs[1];
			}
			
			public override void Load<T> (Action<T> onLoaded)
			{
				
				
			}
		}
	}
}
