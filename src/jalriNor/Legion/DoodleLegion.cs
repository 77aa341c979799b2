/*
 * The framework's facade: one object through which the game reaches its services.
 * - Services: Get<IRouter>() returns the router, where the start-up code registers the providers by
 *   name: "PROVIDER_UI" (UIProvider over the UI manager), "PROVIDER_DATA" (SqliteProvider over the
 *   game data) and "PROVIDER_TIME" (the TimeProvider script).
 * - UI: UINext/UILast/UICurrent go through the UI provider; a state's key is its class name.
 * - Scenes: SceneLoadAsync and the queries go to the scene manager; the callbacks given to
 *   SceneRegister run for every load.
 * - Events: a bus keyed by the exact type argument of EventPost<T>; a handler registered for a base
 *   type or an interface does not receive a derived type's posts.
 * - Triggers: StartListening watches a GameContext condition such as "og_kill_target_count>=2".
 * - Timers: through the time provider (the registered one, else TimeProvider.Instance).
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Unity.Scenes;

namespace jalriNor.Legion
{
	public class DoodleLegion : Singleton<DoodleLegion>
	{
		private const string PROVIDER_UI = "PROVIDER_UI";
		private const string PROVIDER_TIME = "PROVIDER_TIME";

		/// <summary>
		/// The services Get&lt;T&gt; hands out, by type; for now only the router.
		/// </summary>
		private readonly Dictionary<Type, object> services = new Dictionary<Type, object>();

		private readonly Router router = new Router();

		/// <summary>
		/// Event handlers by event type, in registration order. Guarded by eventLock, since game
		/// data also posts from its loading thread.
		/// </summary>
		private readonly Dictionary<Type, List<Delegate>> eventHandlers = new Dictionary<Type, List<Delegate>>();

		private readonly object eventLock = new object();

		private Action onSceneStart;

		private Action<float> onSceneProgress;

		private Action onSceneFinish;

		private DoodleLegion()
		{
			services[typeof(IRouter)] = router;
		}

		#region services

		/// <summary>
		/// The service of type T (IRouter), or default(T) when there is none.
		/// </summary>
		public T Get<T>()
		{
			object service;
			services.TryGetValue(typeof(T), out service);
			return service is T ? (T)service : default(T);
		}

		public void SetTimeScale(float timeScale)
		{
			Time.timeScale = timeScale;
		}

		public void SetFixedDeltaTime(float fixedDeltaTime)
		{
			Time.fixedDeltaTime = fixedDeltaTime;
		}

		#endregion

		#region UI

		/// <summary>
		/// Moves forward to the state of class T; the UI manager builds it on first use.
		/// </summary>
		public void UINext<T>(params object[] messages) where T : IUIState
		{
			UIProvider uiProvider = GetUIProvider();
			if (uiProvider != null)
			{
				uiProvider.Next(typeof(T).Name, messages);
			}
		}

		/// <summary>
		/// Goes back to the current state's LastState.
		/// </summary>
		public void UILast(params object[] messages)
		{
			UIProvider uiProvider = GetUIProvider();
			if (uiProvider != null)
			{
				uiProvider.Last(messages);
			}
		}

		/// <summary>
		/// The state on screen, or null. The messages are not used.
		/// </summary>
		public IUIState UICurrent(params object[] messages)
		{
			UIProvider uiProvider = GetUIProvider();
			return uiProvider == null ? null : uiProvider.Current();
		}

		private UIProvider GetUIProvider()
		{
			UIProvider uiProvider = router.GetProvider<UIProvider>(PROVIDER_UI);
			if (uiProvider == null)
			{
				Debug.LogWarning("DoodleLegion: no " + PROVIDER_UI + " registered");
			}
			return uiProvider;
		}

		#endregion

		#region scenes

		/// <summary>
		/// Loads the target scene, through the loading scene first when one is named. A given param
		/// is stored for the target scene (SceneGetSceneParam); without one the stored param stays.
		/// </summary>
		public void SceneLoadAsync(string targetScene, string loadingScene = null, ISceneParam param = null)
		{
			if (param != null)
			{
				SceneManager.Instance.SetSceneParam(targetScene, param);
			}
			SceneManager.Instance.LoadLevelAsync(targetScene, loadingScene, OnSceneStart, OnSceneProgress, OnSceneFinish);
		}

		public bool SceneIsLoading()
		{
			return SceneManager.Instance.IsLoading();
		}

		/// <summary>
		/// The scene of the last SceneLoadAsync (null before any).
		/// </summary>
		public string SceneGetTarget()
		{
			return SceneManager.Instance.GetTargetSceneName();
		}

		/// <summary>
		/// Adds callbacks for every later load of a target scene; registering the same ones again
		/// does not call them twice.
		/// </summary>
		public void SceneRegister(Action onStart, Action<float> onProgress, Action onFinish)
		{
			onSceneStart -= onStart;
			onSceneStart += onStart;
			onSceneProgress -= onProgress;
			onSceneProgress += onProgress;
			onSceneFinish -= onFinish;
			onSceneFinish += onFinish;
		}

		/// <summary>
		/// The param stored for the scene, or default(T) when there is none or it is not a T.
		/// </summary>
		public T SceneGetSceneParam<T>(string sceneName) where T : ISceneParam
		{
			if (sceneName == null)
			{
				return default(T);
			}
			ISceneParam param = SceneManager.Instance.GetSceneParam(sceneName);
			return param is T ? (T)param : default(T);
		}

		private void OnSceneStart()
		{
			if (onSceneStart != null)
			{
				onSceneStart();
			}
		}

		private void OnSceneProgress(float progress)
		{
			if (onSceneProgress != null)
			{
				onSceneProgress(progress);
			}
		}

		private void OnSceneFinish()
		{
			if (onSceneFinish != null)
			{
				onSceneFinish();
			}
		}

		#endregion

		#region events

		/// <summary>
		/// Handlers run in registration order; registering one twice keeps one entry.
		/// </summary>
		public void EventRegister<T>(Action<T> handler)
		{
			if (handler == null)
			{
				return;
			}
			lock (eventLock)
			{
				List<Delegate> handlers;
				if (!eventHandlers.TryGetValue(typeof(T), out handlers))
				{
					handlers = new List<Delegate>();
					eventHandlers[typeof(T)] = handlers;
				}
				if (!handlers.Contains(handler))
				{
					handlers.Add(handler);
				}
			}
		}

		/// <summary>
		/// Safe inside a handler: a handler unregistered during a post is not called afterwards in
		/// that post.
		/// </summary>
		public void EventUnregister<T>(Action<T> handler)
		{
			if (handler == null)
			{
				return;
			}
			lock (eventLock)
			{
				List<Delegate> handlers;
				if (eventHandlers.TryGetValue(typeof(T), out handlers))
				{
					handlers.Remove(handler);
				}
			}
		}

		/// <summary>
		/// Calls the handlers registered for exactly T at the time of the post; one registered
		/// during the post waits for the next post. A handler's exception is logged and the others
		/// still run.
		/// </summary>
		public void EventPost<T>(T evt)
		{
			List<Delegate> handlers;
			Delegate[] snapshot;
			lock (eventLock)
			{
				if (!eventHandlers.TryGetValue(typeof(T), out handlers) || handlers.Count == 0)
				{
					return;
				}
				snapshot = handlers.ToArray();
			}
			for (int i = 0; i < snapshot.Length; i++)
			{
				lock (eventLock)
				{
					if (!handlers.Contains(snapshot[i]))
					{
						continue;
					}
				}
				try
				{
					((Action<T>)snapshot[i])(evt);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		#endregion

		#region triggers

		/// <summary>
		/// Watches a GameContext condition, e.g. "og_kill_target_count>=2": whenever one of the
		/// keys it reads changes while it holds, listener gets (changed key, messages). A null or
		/// empty expression watches nothing; one that does not parse is logged.
		/// </summary>
		public void StartListening(string expression, Action<string, object[]> listener)
		{
			if (string.IsNullOrEmpty(expression) || listener == null)
			{
				return;
			}
			try
			{
				GameContextBoolExpression.Get(expression).StartListening(listener);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		/// <summary>
		/// Stops the listener. Note that the expression then stops watching its keys for every
		/// listener of the same expression text.
		/// </summary>
		public void StopListening(string expression, Action<string, object[]> listener)
		{
			if (string.IsNullOrEmpty(expression) || listener == null)
			{
				return;
			}
			try
			{
				GameContextBoolExpression.Get(expression).StopListening(listener);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		#endregion

		#region timers

		/// <summary>
		/// The in-game timer of that name (e.g. "Game"), created on first request.
		/// </summary>
		public TimeProvider.Timer GetTimer(string name)
		{
			return GetTimeProvider().GetTimer(name);
		}

		/// <summary>
		/// The background timer under the key, or null.
		/// </summary>
		public TimeProvider.BgTimer GetBgTimer(string key)
		{
			return GetTimeProvider().GetBgTimer(key);
		}

		private TimeProvider GetTimeProvider()
		{
			TimeProvider timeProvider = router.GetProvider<TimeProvider>(PROVIDER_TIME);
			// Unity's null test: a registered provider destroyed with its scene counts as none.
			if (timeProvider == null)
			{
				timeProvider = SingletonScript<TimeProvider>.Instance;
			}
			return timeProvider;
		}

		#endregion

		/// <summary>
		/// The router behind Get&lt;IRouter&gt;(): providers by name.
		/// </summary>
		private class Router : IRouter
		{
			private readonly Dictionary<string, IProvider> providers = new Dictionary<string, IProvider>();

			public void RegisterProvider(string name, IProvider provider)
			{
				lock (providers)
				{
					providers[name] = provider;
				}
			}

			public T GetProvider<T>(string name) where T : class, IProvider
			{
				IProvider provider = null;
				if (name != null)
				{
					lock (providers)
					{
						providers.TryGetValue(name, out provider);
					}
				}
				return provider as T;
			}
		}
	}
}
