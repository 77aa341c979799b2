using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Async;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.UI;
using jalriNor.Unity;
using jalriNor.Legion.UI;

public class NGUIManager : AbsUIManager<NGUIManager>
{
	/// <summary>
	/// The ngui root holder.
	/// </summary>
	public NGUIRootHolder nguiRootHolder;
	
	/// <summary>
	/// The go.
	/// </summary>
	public List<GameObject> gameObjects;
	
	/// <summary>
	/// The loading us.
	/// </summary>
	public UISprite loadingUs;

	/// <summary>
	/// The loading anchor.
	/// </summary>
	public UIAnchor loadingAnchor;
	
	/// <summary>
	/// The ui camera.
	/// </summary>
	public Camera uiCamera;

	/// <summary>
	/// The lock back.
	/// </summary>
	public bool lockBack = false;
	
	/// <summary>
	/// The init.
	/// </summary>
	private bool init = false;
	
	/// <summary>
	/// Inits this instance.
	/// </summary>
	public override void Init() {
		if(!init) {
			init = true;
			
			// The root holder must exist before any state is added, since AddState parents states
			// under its transform.
			nguiRootHolder = new NGUIRootHolder("UI Root");
			uiCamera = nguiRootHolder.go.GetComponentInChildren<Camera>();
			
			this.uiStates = new Dictionary<string, IUIState>();
			
			// The loading screen is built eagerly so its ring sprite and anchor are ready for
			// SetProgress.
			LoadingState loadingState = new LoadingState();
			loadingUs = loadingState.go.transform.Find("loadingpanel/loading_loadingring_01").GetComponent<UISprite>();
			loadingAnchor = loadingState.go.transform.Find("loadingpanel/loading_loadingring_02").GetComponent<UIAnchor>();
			
			this.AddState(loadingState);
		}
	}

	/// <summary>
	/// Gets or sets a value indicating whether this instance is locked.
	/// </summary>
	/// <value>
	/// <c>true</c> if this instance is locked; otherwise, <c>false</c>.
	/// </value>
	public override bool IsLocked {
		get {
			return base.IsLocked;
		}

		set {
			base.IsLocked = value;
			// Locking also disables all NGUIClick input and the back key.
			NGUIClick.sIsEnable = !value;

			lockBack = value;
		}
	}
	
	/// <summary>
	/// Start this instance.
	/// </summary>
	private void Start() {
		// Loading callbacks are registered once this component starts.
		DoodleLegion.Instance.SceneRegister(OnLoadingStart, OnLoadingProgress, OnLoadingFinish);
	}

	/// <summary>
	/// The sPlayingProgress.
	/// </summary>
	public static float sPlayingProgress = 0.6f;

	/// <summary>
	/// The sSceneProgress.
	/// </summary>
	public static float sSceneProgress = 0.2f;

	/// <summary>
	/// The sSpawnProgress.
	/// </summary>
	public static float sSpawnProgress = 0.2f;

	/// <summary>
	/// Update this instance.
	/// </summary>
	public override void Update () {
		// Back key: open full-screen ads take precedence; otherwise step back unless locked.
		if(Input.GetKeyUp(KeyCode.Escape)) {
			if(DoodlePlatform.IsFullScreenShowing() || DoodlePlatform.IsFullScreenSmallIsShowing()) {
				DoodlePlatform.HideAds();
				DoodlePlatform.HideExitAds();
				
			} else if(!lockBack) {
				this.Last();
			}
		}
	}
	
	/// <summary>
	/// Raises the loading start event.
	/// </summary>
	public void OnLoadingStart() {
		// Roughly one load in ten also collects garbage and unloads unused assets.
		if(UnityEngine.Random.value < 0.1f) {
			GC.Collect();
			Resources.UnloadUnusedAssets();
		}
		
		// Time scale is reset so real time and scaled time agree during loading.
		DoodleLegion.Instance.SetTimeScale(1f);
		switch(Application.loadedLevelName) {
			// Entering the Loading level drops every state except the loading screen.
			case "Loading": ClearState(); break;
			default: SetProgress(0); break;
		}

		SoundManager.Instance.StopAllEffect();
	}
	
	/// <summary>
	/// Raises the loading progress event.
	/// </summary>
	/// <param name='progress'>
	/// Progress.
	/// </param>
	public void OnLoadingProgress(float progress) {
		switch(DoodleLegion.Instance.SceneGetTarget()) {
			// A level heading to Playing fills only the first sPlayingProgress share, e.g.
			// progress 0.5 shows 0.3.
			case "Playing": SetProgress(progress * sPlayingProgress, true); break;
			default: SetProgress(progress, true); break;
		}
	}
	
	/// <summary>
	/// Sets the progress.
	/// </summary>
	/// <param name='progress'>
	/// Progress.
	/// </param>
	public void SetProgress(float progress, bool max = false) {
		if(max) {
			// In max mode the bar never moves backwards.
			loadingUs.fillAmount = Mathf.Max(loadingUs.fillAmount, progress);
			loadingAnchor.relativeOffset.x = Mathf.Max(loadingAnchor.relativeOffset.x, progress);
		} else {
			// Without max the bar is set outright, which allows a reset to zero.
			loadingUs.fillAmount = progress;
			loadingAnchor.relativeOffset.x = progress;
		}
		
		BlackUIMask.Instance.UpdateFakeLoading(progress, max);
	}
	
	/// <summary>
	/// Raises the loading finish event.
	/// </summary>
	public void OnLoadingFinish() {
		// Loading ends unlocked; some branches lock again below.
		IsLocked = false;

		string name = Application.loadedLevelName;

		Debug.Log("!! NGUIManager OnLoadingFinish ======" + name);

		switch (name) {
		case "Main":
			if(!SoundManager.Instance.IsPlaying("bgm_mainpage")) {
				SoundManager.Instance.PlayMusic("bgm_mainpage");
			}
			SoundManager.Instance.StopMusic("city");

			// These states are built up front so their objects exist before they are shown.
			GetState<MissionState>();
			GetState<PlayerInfoState>();
			GetState<PaymentState>();
			
			SetProgress(1f);
			
			MainSceneParam param = Global.Instance.GetSceneParam<MainSceneParam>(name);
			// nextState picks the first screen after Main loads and is always set back to 1 so
			// later loads open MainState.
			switch(param.nextState) {
			case 1:
				param.nextState = 1;
				
				DoodleLegion.Instance.UINext<MainState>();
				break;
			case 2:
				param.nextState = 1;
				
				DoodleLegion.Instance.UINext<MissionState>(param.missionInfo);
				break;
			case 3:
				param.nextState = 1;

				DoodleLegion.Instance.UINext<PowerUpsState>();
				break;
			case 4:
				param.nextState = 1;

				DoodleLegion.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetEquipedWeaponInfo(param.gunType));
				break;
			case 5:
				param.nextState = 1;

				DoodleLegion.Instance.UINext<PlayerInfoState>(PlayerInfoState.PageInfo.Vip);
				break;
			case 6:
				param.nextState = 1;

				// Falls back to MainState when no festival is available.
				FestivalInfo festivalInfo = FestivalManager.Instance.GetAvailableFestival();
				if(festivalInfo != null) {
					DoodleLegion.Instance.UINext<FestivalState>(festivalInfo);
				} else {
					DoodleLegion.Instance.UINext<MainState>();
				}
				break;
			default:
				param.nextState = 1;

				DoodleLegion.Instance.UINext<MainState>();
				break;
			}
			break;
		case "Playing":
			SoundManager.Instance.StopMusic("bgm_mainpage");

			// The bar stops at sPlayingProgress here; the rest is left for later stages.
			SetProgress(sPlayingProgress);
			
			// Unlock so the transition is allowed, then lock input again during play start.
			NGUIManager.Instance.IsLocked = false;
			DoodleLegion.Instance.UINext<PlayingState>();
			NGUIManager.Instance.IsLocked = true;
			
			// Game init is delayed 0.1 seconds so the Playing screen is shown first.
			Handler.Instance.HandleDelay(() => 
			{
				GameManager.Instance.ChangeState(GameManager.GameState.GameInit);
			}, 0.1f);
			break;
		case "PlayingPvp":
			SetProgress(1);

			NGUIManager.Instance.IsLocked = false;
			DoodleLegion.Instance.UINext<PlayingState>();
			NGUIManager.Instance.IsLocked = true;
			break;
		}

		OnShowChild(transform);
		OnShowText(transform);
	}
	
	/// <summary>
	/// Clears the state.
	/// </summary>
	public void ClearState() {
		// Keys are copied because RemoveState changes the dictionary during the loop.
		foreach (string key in uiStates.Keys.ToArray()) {
			AbsNGUIState nguiState = GetState(key) as AbsNGUIState;
			
			// The loading screen is kept so the bar survives level changes.
			if(nguiState is LoadingState) continue;

			this.RemoveState(nguiState);
		}
	}
	
	/// <summary>
	/// Next the specified messages.
	/// </summary>
	/// <param name='messages'>
	/// Messages.
	/// </param>
	/// <typeparam name='T'>
	/// The 1st type parameter.
	/// </typeparam>
	public void Next<T>(params object[] messages) {
		this.Next(typeof(T).Name, messages);
	}
	
	/// <summary>
	/// Gets the state.
	/// </summary>
	/// <returns>
	/// The state.
	/// </returns>
	/// <param name='key'>
	/// Key.
	/// </param>
	public override IUIState GetState(string key) {
		IUIState state = base.GetState(key);
		if(null == state && !string.IsNullOrEmpty(key)) {
			// A missing state is built by reflection from its class name, so the key must resolve
			// through Type.GetType and the type needs a parameterless constructor.
			state = Activator.CreateInstance(System.Type.GetType(key)) as AbsNGUIState;
			this.AddState(state as AbsNGUIState);
		}

		return state;
	}
	
	/// <summary>
	/// Gets the state.
	/// </summary>
	/// <returns>
	/// The state.
	/// </returns>
	/// <typeparam name='T'>
	/// The 1st type parameter.
	/// </typeparam>
	public T GetState<T>() where T : IUIState {
		// Goes through GetState(string), so the state is created on first request.
		return (T) this.GetState(typeof(T).Name);
	}

	/// <summary>
	/// Next the specified key and messages.
	/// </summary>
	/// <param name='key'>
	/// Key.
	/// </param>
	/// <param name='messages'>
	/// Messages.
	/// </param>
	public override void Next(string key, params object[] messages) {
		string keyTmp = key;
		
		// GetState already creates and adds the state when missing.
		IUIState state = this.GetState(key);
		if(null == state && !string.IsNullOrEmpty(key)) {
			this.AddState(Activator.CreateInstance(System.Type.GetType(key)) as AbsNGUIState);
		}
		
		base.Next(key, messages);
	}
	
	/// <summary>
	/// Last the specified key and messages.
	/// </summary>
	/// <param name='key'>
	/// Key.
	/// </param>
	/// <param name='messages'>
	/// Messages.
	/// </param>
	public override void Last(string key = null, params object[] messages) {
		string keyTmp = key;
		// With no key given, the target is the current state's previous state.
		if(string.IsNullOrEmpty(keyTmp) && CurrentState != null && CurrentState.LastState != null) {
			keyTmp = CurrentState.LastState.Key();
		}
		
		if(GetState(keyTmp) == null && !string.IsNullOrEmpty(key)) {
			this.AddState(Activator.CreateInstance(System.Type.GetType(keyTmp)) as AbsNGUIState);
		}
		
		// Stepping back to QuitState exits through the Android bridge instead of a state change.
		if(typeof(QuitState).Name == keyTmp) {
			AndroidJavaClass bridge = new AndroidJavaClass("org.roid.sharp.ILBridge");
			AndroidJavaObject activity = new AndroidJavaClass("com.unity3d.player.UnityPlayer").GetStatic<AndroidJavaObject>("currentActivity");
			bridge.CallStatic("exit", activity);
		} else {
			base.Last(keyTmp, messages);
		}
	}
	
	/// <summary>
	/// Adds the state.
	/// </summary>
	/// <param name='state'>
	/// State.
	/// </param>
	public void AddState(AbsNGUIState nguiState) {
		// A second state of the same type replaces the first under the same key.
		this.uiStates[nguiState.GetType().Name] = nguiState;
		
		nguiState.go.transform.parent = nguiRootHolder.GetRootTransform();
		nguiState.go.transform.localScale = Vector3.one;
		nguiState.go.transform.localPosition = Vector3.zero;
		
		// New states start hidden until a transition shows them.
		nguiState.Active(false);
	}
	
	/// <summary>
	/// Removes the state.
	/// </summary>
	/// <param name='state'>
	/// State.
	/// </param>
	public void RemoveState(AbsNGUIState nguiState) {
		// Destroy first, then forget the key.
		nguiState.Destroy();
		this.uiStates.Remove(nguiState.GetType().Name);
	}

	/// <summary>
	/// Adds the go.
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	public void AddGo(GameObject go) {
		this.gameObjects.Add(go);
	}

	/// <summary>
	/// Removes the go.
	/// </summary>
	/// <param name='go'>
	/// Go.
	/// </param>
	public void RemoveGo(GameObject go) {
		this.gameObjects.Remove(go);
	}
	
	/// <summary>
	/// Gets the go.
	/// </summary>
	/// <returns>
	/// The go.
	/// </returns>
	/// <param name='name'>
	/// Name.
	/// </param>
	public GameObject GetGo(string name) {
		for (int i = 0; i < gameObjects.Count; i++) {
			GameObject go = gameObjects[i];
			
			// First object with a matching name wins; null if none.
			if(go.name.Equals(name)) {
				return go;
			}
		}
		
		return null;
	}
	
	void OnShowChild(Transform parent){
		
		for(int i = 0 ;i < parent.childCount ;i ++){
			Debug.Log("!!父对象的名字是" + parent.name + "子对象的名字是" + parent.GetChild(i).name);
			OnShowChild(parent.GetChild(i));
		}
	}
	
	void OnShowText(Transform parent){
		UILabel[] labels = parent.GetComponentsInChildren<UILabel>();
		
		for(int i = 0 ; i < labels.Length ; i ++){
			Debug.Log("!!字体父对象的名字是：" + labels[i].transform.parent.name + "字体的名字是：" + labels[i].transform.name +"字体是" + labels[i].text);
		}
	}
}
