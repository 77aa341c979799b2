/*
 * Singleton that switches scenes asynchronously, optionally passing through a loading scene first,
 * and stores per-scene parameters keyed by scene name. LoadLevelAsync records the target and
 * starts LoadLevelAsyncC on Handler's coroutine runner. When a loading scene is given, its finish
 * callback starts the real load, so the caller's callbacks fire only for the target scene.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Devs;

namespace jalriNor.Unity.Scenes
{
	public class SceneManager:Singleton<SceneManager>,ISceneManager
	{

		private bool isLoading=false;
		private string targetSceneName;
		private Dictionary<string,ISceneParam> sceneParams = new Dictionary<string, ISceneParam>();
		public ISceneParam GetSceneParam(string sceneName){
			ISceneParam obj = null;
			// An unknown name gives null. Entries stay until SetSceneParam overwrites them.
			sceneParams.TryGetValue(sceneName,out obj);
			return obj;
		}
		public void SetSceneParam(string sceneName,ISceneParam sceneParam){
			sceneParams[sceneName]=sceneParam;
		}
		public int GetCurrentSceneId(){
			return  Application.loadedLevel;
		}
		public string GetCurrentSceneName(){
			return  Application.loadedLevelName;
		}
		public string GetTargetSceneName(){
			return  targetSceneName;
		}
		public bool IsLoading(){
			return isLoading;
		}
		public void LoadLevelAsync (string targetLevelName, string loadingLevelName = null, Action onStart = null, Action<float> onProgress = null, Action onFinish = null)
		{
			// Restores normal time speed before the current scene is left.
			Time.timeScale=1;
			targetSceneName=targetLevelName;

			if(string.IsNullOrEmpty(loadingLevelName)){
				Handler.Instance.StartCoroutine(LoadLevelAsyncC(targetLevelName,onStart,onProgress,onFinish));
			}else{
				Handler.Instance.StartCoroutine(LoadLevelAsyncC(loadingLevelName,null,null,
				                                   ()=>{
					Handler.Instance.StartCoroutine(LoadLevelAsyncC(targetLevelName,onStart,onProgress,onFinish));
				}
				                                   ));
			}
		}
		
		public IEnumerator LoadLevelAsyncC (string targetLevelName, Action onStart = null, Action<float> onProgress = null, Action onFinish = null)
		{
			isLoading=true;
			try{
				// Callback exceptions are logged and swallowed, so a failing listener cannot stop
				// the load.
				if(onStart!=null){
					onStart ();
				}
			}catch(Exception e){
				Logger.E(e);
			}
			// Waits one frame after onStart before the load begins.
			yield return null;

			AsyncOperation asyncOperation = Application.LoadLevelAsync (targetLevelName);
			// Polls once per frame until both the operation and Unity report that loading has
			// finished, passing Unity's progress value to onProgress each time.
			while (!asyncOperation.isDone||Application.isLoadingLevel) {
				try{
					if(onProgress!=null){
						onProgress (asyncOperation.progress);
					}
				}catch(Exception e){
					Logger.E(e);
				}
				yield return 0;
			}
			// Cleared before onFinish, which may start the next load through a loading scene.
			isLoading=false;
			try{
				if(onFinish!=null){
					onFinish ();
				}
			}catch(Exception e){
				Logger.E(e);
			}
		}
	}
}
