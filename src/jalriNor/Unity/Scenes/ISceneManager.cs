using System;

namespace jalriNor.Unity.Scenes
{
	/// <summary>
	/// Switches scenes asynchronously and keeps per-scene parameters by scene name.
	/// </summary>
	public interface ISceneManager
	{
		ISceneParam GetSceneParam(string sceneName);

		void SetSceneParam(string sceneName, ISceneParam sceneParam);

		int GetCurrentSceneId();

		string GetCurrentSceneName();

		string GetTargetSceneName();

		bool IsLoading();

		/// <summary>
		/// With a loading scene, that scene is loaded first and the callbacks fire only for the
		/// target scene.
		/// </summary>
		void LoadLevelAsync(string targetLevelName, string loadingLevelName = null, Action onStart = null, Action<float> onProgress = null, Action onFinish = null);
	}
}
