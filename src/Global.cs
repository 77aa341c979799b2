/*
 * Boots the game as a singleton. It registers UI, time and data providers and loads game data.
 * Until that load finishes, background timers are queued and then replayed. A loading bar plays
 * for as long as setup took, then the default scene opens. Timer callbacks then refill energy,
 * rotate limited-time offers and finish weapon upgrades. Update counts whole seconds played.
 */
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Async;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.Unity.Scenes;
using jalriNor.UI;

public class Global: SingletonScript<Global>
{
	private DoodleLegion doodleLegion;
	public Handler handler;
	public NGUIManager nguiManager;
	public TimeProvider timeProvider;
	public string defaultLoading = "Main";
	public Daily daily;
	/// <summary>
	/// Stays false until the data step in PrepareC has run. Timers arriving before then wait in
	/// bgTimers.
	/// </summary>
	private bool acceptBgTimer;
	private int lastTime;
	private Queue<TimeProvider.BgTimer> bgTimers = new Queue<TimeProvider.BgTimer>();

	/// <summary>
	/// If the legion has no parameter for the scene, a debug parameter is used instead.
	/// </summary>
	public T GetSceneParam<T>(string sceneName) where T: ISceneParam
	{
		T result = doodleLegion.SceneGetSceneParam<T>(sceneName);

		if (result == null)
		{
			result = GameSceneParam.GetSceneParamDebug<T>(sceneName);
		}
		return result;
	}

	private IEnumerator PrepareC()
	{
		daily = new Daily();

		float startTime = Time.realtimeSinceStartup;
		doodleLegion = Singleton<DoodleLegion>.Instance;
		// The timer handler is registered before data exists, which is why early timers are queued
		// rather than handled.
		doodleLegion.EventRegister<TimeProvider.BgTimer>(OnBgTimer);

		nguiManager.Init();
		doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_UI", new UIProvider(nguiManager));
		doodleLegion.UINext<LoadingState>();

		doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_TIME", timeProvider);
		Singleton<GameContext>.Instance.Prepare();
		GameData.WorkaroundNewGenerator();
		yield return new WaitForThreadCoroutine(delegate
		{
			// Reading GameData.Instance here makes sure the instance exists before acceptBgTimer
			// opens the timer path.
			GameData data = GameData.Instance;
			acceptBgTimer = true;
		});
		// Replays the queued timers now that they are accepted.
		CheckEnergy();
		daily.canReset = true;
		DoodlePlatform.GetTime();
		Singleton<FestivalManager>.Instance.FromSever((long)(DateTime.UtcNow - TimeProvider.GetFromTime()).TotalSeconds);

		doodleLegion.Get<IRouter>().RegisterProvider("PROVIDER_DATA", new SqliteProvider(GameData.Instance));
		doodleLegion.SetTimeScale(1f);
		doodleLegion.SetFixedDeltaTime(0.02f);

		// The bar replays the measured setup time frame by frame. If setup took 1.5 s, deltaTime
		// accumulates to 1.5 while the progress rises to 1. A zero duration skips the loop.
		float time = Time.realtimeSinceStartup - startTime;
		float start = 0;

		while (start < time)
		{
			start += Time.deltaTime;
			NGUIManager.Instance.OnLoadingProgress(start / time);
			yield return null;
		}
		StartCoroutine(LoadingDefaultC());
		DoodlePlatform.HideFeatureview();
		timeProvider.AddOrUpdateBgTimer("TIMER_SESSION", 0, 24, 0, string.Empty);
		// Increments a persisted open counter.
		Singleton<GameContext>.Instance.SetKvPref<int>("TMP_OPEN", Singleton<GameContext>.Instance.GetKvPref<int>("TMP_OPEN") + 1);
	}

	private IEnumerator LoadingDefaultC()
	{
		// The default scene is loaded only from the "Loading" scene with no load in progress.
		// Otherwise the loading UI is just closed.
		if (!Singleton<DoodleLegion>.Instance.SceneIsLoading() && Application.loadedLevelName.Equals("Loading"))
		{
			Singleton<DoodleLegion>.Instance.SceneLoadAsync(defaultLoading, string.Empty, null);
		}
		else
		{
			nguiManager.OnLoadingFinish();
		}
		yield return null;
	}

	private void CheckEnergy()
	{
		// Queued timers are handled in arrival order before the energy timer is checked.
		while (bgTimers.Count > 0)
		{
			TimeProvider.BgTimer bgTimer = bgTimers.Dequeue();
			OnBgTimer(bgTimer);
		}
		ResetEnergyTimer();
	}

	private void OnBgTimer(TimeProvider.BgTimer bgTimer)
	{
		if (acceptBgTimer)
		{
			switch (bgTimer.key)
			{
			case "TIMER_ENERGY":
				{
					TimeSpan temp = DateTime.UtcNow - bgTimer.time;
					// Adds one unit per full 10 minutes since the timer's time, plus one. A timer
					// 25 minutes old gives 2 + 1 = 3.
					int num = (int)(temp.TotalMinutes / 10) + 1;
					GameData.Instance.UpdateItemInfo("item03", num);
					ItemInfo itemInfo = GameData.Instance.GetItemInfo("item03");
					if (itemInfo.count < itemInfo.count_limit)
					{
						SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 10, 0, string.Empty);
					}
					break;
				}
			default:
				if (bgTimer.key.Contains("TIMER_LTO_"))
				{
					// The timer's key is TIMER_LTO_ plus the offer's key; its tag is the trigger.
					LtoInfo ltoInfo = GameData.Instance.GetLtoInfoByKey(bgTimer.key.Substring(GameData.TIMER_LTO_.Length));
					// For "48H", the expired offer is withdrawn and a random one is offered.
					// ltoInfo then points to the new offer, or is null so nothing is posted.
					switch (bgTimer.tag)
					{
					case "48H":
					{
						ltoInfo.Offering(false);
						GameData.Instance.Update(ltoInfo);
						ltoInfo = GameData.Instance.RandomLtoInfo(2);
						if (ltoInfo != null)
						{
							ltoInfo.Offering(true);
							GameData.Instance.Update(ltoInfo);
						}
						break;
					}
					}
					if (ltoInfo != null)
					{
						DoodleLegion.Instance.EventPost(ltoInfo);
					}
					IUIState state = DoodleLegion.Instance.UICurrent();
					if (state is PaymentState)
					{
						((PaymentState)state).Reset();
					}
				}
				else if (bgTimer.key.Contains("WeaponUpgrade_"))
				{
					// The upgrade is found by the full timer key. Stats are recalculated before
					// the tagged part's level is raised and saved.
					WeaponUpgrade weaponUpgrade = GameData.Instance.GetWeaponUpgrade(bgTimer.key);
					WeaponInfo weaponInfo = GameData.Instance.GetWeaponInfo(weaponUpgrade.weapon_id);
					GameData.Instance.WeaponInfoCalc(weaponInfo);
					weaponInfo.PartLevelUpgrade(bgTimer.tag);
					GameData.Instance.Update(weaponInfo);
					if (NGUIManager.Instance.CurrentState is WeaponUpgradeState)
					{
						((WeaponUpgradeState)NGUIManager.Instance.CurrentState).Reset();
					}
					// Over the recommend dialog, the mission screen is the state under it.
					IUIState shown = NGUIManager.Instance.CurrentState is RecommendState ? NGUIManager.Instance.CurrentState.LastState : NGUIManager.Instance.CurrentState;
					if (shown is MissionState)
					{
						((MissionState)shown).Reset();
					}
					DoodlePlatform.ShowToast("Weapon upgrade complete.");
				}
				break;
			}
		}
		else
		{
			bgTimers.Enqueue(bgTimer);
		}
	}

	public override void Awake()
	{
		base.Awake();

		// Only the instance that became the singleton starts preparation.
		if (SingletonScript<Global>.sInstance == this)
		{
			handler.StartCoroutineCustom(PrepareC());
		}
	}

	private void Update()
	{
		// Counts at most one second per frame, so a frame spanning several seconds adds just one.
		int num = (int)Time.realtimeSinceStartup;
		if (num != lastTime)
		{
			lastTime = num;
			Singleton<GameContext>.Instance.st_time_played++;
		}
	}

	private void OnDestroy()
	{
		if (SingletonScript<Global>.sInstance == this)
		{
			Resources.UnloadUnusedAssets();
			GC.Collect();
		}
	}

	public static void ResetEnergyTimer()
	{
		ItemInfo itemInfo = GameData.Instance.GetItemInfo("item03");
		// Arms the timer only below the limit and when none is running, so an ongoing countdown is
		// not restarted.
		if (itemInfo.count < itemInfo.count_limit && SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_ENERGY") == null)
		{
			SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer("TIMER_ENERGY", 0, 10, 0, string.Empty);
		}
	}
}
