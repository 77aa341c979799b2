/*
 * Runs one mission from load to result. GameInit chains the map load into the spawn load through
 * one-shot onLoaded callbacks. Only when spawns finish does the state machine reach GameStart and
 * start listening for the mission's win and lose triggers. GameStart runs the shared "Game" timer
 * and may present the wanted target. OnWin and OnLose are reached from those triggers or from the
 * timer running out; they share one seven-second guard, stop the player, and after a delay enter
 * GameOver and open the result screen.
 */
using UnityEngine;
using System.Collections;
using System.Linq;

using jalriNor.Cs;
using jalriNor.Unity;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Sniper.Messages;
using jalriNor.Excel;

public class GameManager : AbsFSMController<GameManager.GameState>
{
    public enum GameState
    {
        GameInit,
        GameStart,
        GamePause,
        GameContinue,
        GameOver
    }

    protected static GameManager sInstance;

    public TimeProvider.Timer timer;
    public InputPlayerController playerController;
    public PlayingSceneParam playingSceneParam;
    public Wanted wanted;
    public SoundOperator citySoundOperator;		// 城市路上声
    public SoundOperator nervousSoundOperator;	// 紧张音乐
    public bool setting_blood;
    /// <summary>
    /// Real time of the last accepted win or lose. OnWin and OnLose share it, so only the first end
    /// of a mission within seven seconds is acted on.
    /// </summary>
    private float lastGameOverTime;

    public static GameManager Instance
    {
        get
        {
            // Finds the object named _GameManager, creating it and adding the component when
            // absent. AddComponent already runs Awake, which claims sInstance before it is
            // assigned again below.
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("_GameManager");
                if (go == null)
                {
                    go = new GameObject("_GameManager");
                }
                GameManager obj = go.GetComponent<GameManager>();
                if (obj == null)
                {
                    obj = go.AddComponent<GameManager>();
                }
                sInstance = obj;
                return obj;
            }
            return sInstance;
        }
    }

    #region mono 装载

    public override void Awake()
    {
        // A second manager leaves the first in charge and removes its own object, so only one
        // instance registers listeners and subscribes to the timer.
        if (sInstance == null || sInstance == this)
        {
			Debug.Log("sasa--GameManager--Awake");
			MyAdvertisementManager.OnShowBannerAds(true);

            sInstance = this;

            base.Awake();

            GameContext.Instance.RegisterKvListener<string>(Address.TMP_TAG.ToString(), OnTag);

            timer = DoodleLegion.Instance.GetTimer("Game");
            timer.onTimerEvent += OnTimerEvent;

            setting_blood = GameContext.Instance.setting_blood;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    private void Update()
    {
        GameContext.Instance.og_time_used = (int)timer.CurrentTime;
    }

    /// <summary>
    /// Undoes what Awake and GameInit set up: the tag listener, the trigger listeners if a mission
    /// was loaded, and the timer handler. The timer is also stopped and its time set to -1.
    /// </summary>
    private void OnDestroy()
    {
        GameContext.Instance.UnregisterKvListener<string>(Address.TMP_TAG.ToString(), OnTag);
        if (playingSceneParam != null && playingSceneParam.missionInfo != null)
        {
            DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.win_trigger, OnWin);
            DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.lose_trigger, OnLose);
        }
        if (timer != null)
        {
            timer.Stop();
            timer.currentTime = -1;
            timer.onTimerEvent -= OnTimerEvent;
        }
    }

    #endregion

    /// <summary>
    /// Only GameInit, GameStart, GamePause and GameOver have entry work; entering GameContinue does
    /// nothing, and the coroutine ends at once.
    /// </summary>
    public override IEnumerator StateEnter(AbsFSMController<GameManager.GameState>.ControllerFSMState state)
    {
        switch (state.enumValue)
        {
            case GameState.GameInit:
                GameInit();
                break;
            case GameState.GameStart:
                GameStart();
                break;
            case GameState.GamePause:
                GamePause();
                break;
            case GameState.GameOver:
                GameOver();
                break;
        }
        yield break;
    }

    /// <summary>
    /// Picks the mission and its spawn list, then loads in a fixed order: map first, spawns second,
    /// play last.
    /// </summary>
    public void GameInit()
    {
        BlackUIMask.Instance.ShowFakeLoading();

        playingSceneParam = Global.Instance.GetSceneParam<PlayingSceneParam>(Address.Playing.ToString());
        if (playingSceneParam != null)
        {
            if (MissionBuilder.Instance.isEditor)
            {
                playingSceneParam.missionInfo = SceneMapDistrict.Instance.missionInfo;
            }
            // A spawn list that is already filled is kept; game data is only asked for one when
            // the list is empty.
            if (SpawnManager.Instance.spawnInfos.Count == 0)
            {
                SpawnManager.Instance.spawnInfos = GameData.Instance.GetSpawnInfos(playingSceneParam.missionInfo.ID);
            }
            SceneMapDistrict.Instance.missionInfo = playingSceneParam.missionInfo;
        }
        else
        {
            SpawnManager.Instance.spawnInfos = GameData.Instance.GetSpawnInfos(SceneMapDistrict.Instance.missionInfo.ID);
        }

        // Both callbacks are set before SceneMapDistrict.Init is called, so a load that completes
        // at once still finds them. Each clears itself so it runs a single time.
        SpawnManager.Instance.onLoaded = delegate()
        {
            SpawnManager.Instance.onLoaded = null;
            playerController.Init();
            GameContext.Instance.OgReset();
            // Triggers are only listened to once spawns exist and the state is GameStart, so no
            // trigger reaches OnWin or OnLose while loading.
            ChangeState(GameState.GameStart);
            DoodleLegion.Instance.StartListening(SceneMapDistrict.Instance.missionInfo.win_trigger, OnWin);
            DoodleLegion.Instance.StartListening(SceneMapDistrict.Instance.missionInfo.lose_trigger, OnLose);
        };

        SceneMapDistrict.Instance.onLoaded = delegate()
        {
            SceneMapDistrict.Instance.onLoaded = null;
            SpawnManager.Instance.Init();
            NGUIManager.Instance.SetProgress(NGUIManager.sPlayingProgress + NGUIManager.sSceneProgress, false);
        };
        SceneMapDistrict.Instance.Init();
    }

    // 游戏从开始到结束的总流程

    public void GameStart()
    {
        if (SoundManager.Instance.playEffect)
        {
            citySoundOperator.audioSource.Play();
        }

        // The timer is started and paused at once, then resumed by the delayed block above after
        // 1. Mission time therefore does not run while the fake loading cover is shown.
        timer.Start(3000);

        Handler.Instance.HandleDelay(delegate()
        {
            NGUIManager.Instance.IsLocked = false;
            BlackUIMask.Instance.HideFakeLoading();
            timer.Continue();
            NGUIManager.Instance.SetProgress(1, false);
        }, 1);

        timer.Pause();

        GameContext.Instance.OgReset();

        SpawnInfo wantedInfo = GameData.Instance.GetWantedInfo(SpawnManager.Instance.spawnInfos);
        // The wanted introduction only runs for mission types 1, 5 and 6, when a wanted spawn
        // exists and its ID does not contain MissionInfo_01.
        if (SceneMapDistrict.Instance.missionInfo.type == MissionInfo.TYPE_SNIPER
            || SceneMapDistrict.Instance.missionInfo.type == MissionInfo.TYPE_BLACKOPS
            || SceneMapDistrict.Instance.missionInfo.type == MissionInfo.TYPE_EVENT)
        {
            if (wantedInfo != null)
            {
                if (!wantedInfo.ID.Contains("MissionInfo_01"))
                {
                    wantedInfo = wantedInfo.DeepClone();

                    // The target model is built under the WantedCamera_Light object at its origin
                    // on the Wanted layer and put in a pose. It is disabled so its controller's
                    // Update does not run while it is displayed.
                    wanted = ResourcesProvider.InstantiateComponent<Wanted>("items/WantedCamera_Light");
                    AbsManController man = ResourcesProvider.InstantiateComponent<AbsManController>(wantedInfo.path);
                    man.spawnInfo = wantedInfo;
                    man.gameObject.layer = LayerMask.NameToLayer("Wanted");
                    man.transform.parent = wanted.transform;
                    man.transform.localPosition = Vector3.zero;
                    man.WakeUp();
                    man.CrossFade("npc_M_pose_01", 0.3f);
                    man.enabled = false;
                    NGUIManager.Instance.IsLocked = true;
                    // After 1.2 the layer is applied again through SetLayer and the wanted view is
                    // shown.
                    Handler.Instance.HandleDelay(delegate()
                    {
                        UnityHelper.SetLayer(man.transform, LayerMask.NameToLayer("Wanted"));
                        wanted.Show();
                    }, 1.2f);
                }
            }
        }
    }

    public void GamePause()
    {

    }

    public void GameContinue()
    {

    }

    public void GameOver()
    {
        SniperTutorialManager.Instance.Hide();
        if (playingSceneParam != null && playingSceneParam.missionInfo != null)
        {
            DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.win_trigger, OnWin);
            DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.lose_trigger, OnLose);
        }
    }

    #region 监听事件

    private void OnTag(string key, string oldValue, string newValue, params object[] messages)
    {

    }

    /// <summary>
    /// Only OnUpdate and OnTimeUp do work. Time running out counts as a loss with an empty key,
    /// which OnLose uses to pick the dead-glass path.
    /// </summary>
    private void OnTimerEvent(TimeProvider.Timer.TimerEvent timerEvent)
    {
        switch (timerEvent)
        {
            case TimeProvider.Timer.TimerEvent.OnStart:
                break;
            case TimeProvider.Timer.TimerEvent.OnUpdate:
                GameContext.Instance.og_time_used =  (int)timer.currentTime;
                break;
            case TimeProvider.Timer.TimerEvent.OnPause:
                break;
            case TimeProvider.Timer.TimerEvent.OnContinue:
                break;
            case TimeProvider.Timer.TimerEvent.OnStop:
                break;
            case TimeProvider.Timer.TimerEvent.OnTimeUp:
                OnLose(string.Empty, null);
                break;
        }
    }

    /// <summary>
    /// Holds the time scale at 0.1 for five real seconds and then restores 1. The wait is measured
    /// with realtimeSinceStartup because scaled time would stretch it tenfold.
    /// </summary>
    IEnumerator WaitForSlowTime()
    {
        float start = Time.realtimeSinceStartup;
        while (Time.realtimeSinceStartup - start < 5)
        {
            Time.timeScale = 0.1f;
            yield return null;
        }
        Time.timeScale = 1;
    }
    
    /// <summary>
    /// Ends the mission as a win. Music stops on every call, but the rest runs only when more than
    /// seven real seconds have passed since the last accepted win or lose.
    /// </summary>
    public void OnWin(string key, object[] messages)
    {
		Debug.Log("sasa--GameManager--任务完成");
        StopBgm();
        // Example: a win accepted at 100 s sets lastGameOverTime to 100; a lose trigger at 103
        // gives 3, which is not over 7, so it is ignored and the win sequence finishes.
        if (Time.realtimeSinceStartup - lastGameOverTime > 7)
        {
            BlackUIMask.Instance.ShowBlackTopBottom();
            PlayerZoom.Instance.slider.value = 0;
            playerController.ChangeState(PlayerState.Idle);
            lastGameOverTime = Time.realtimeSinceStartup;

            if (playingSceneParam != null && playingSceneParam.missionInfo != null)
            {
                DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.win_trigger, OnWin);
                DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.lose_trigger, OnLose);
            }

            StopPlayer();
            DoodleLegion.Instance.EventPost<HidePlayingEvent>(new HidePlayingEvent());
            NGUIManager.Instance.IsLocked = true;
            Handler.Instance.StartCoroutineCustom(WaitForSlowTime());
            // The delay of 5 matches the slow-motion coroutine. After it the interface is
            // unlocked, the state becomes GameOver and the win screen opens.
            Handler.Instance.HandleDelay(delegate()
            {
                NGUIManager.Instance.IsLocked = false;
                ChangeState(GameState.GameOver);
                Win();
            }, 5);
            Handler.Instance.HandleDelay(delegate()
            {
                // Random.value lies in 0 to 1, so each completion clip is chosen about half the
                // time.
                SoundManager.Instance.PlayEffect(Random.value <= 0.5f ? "mission_complete_02" : "mission_complete_01");
            }, 1);
        }
    }

    /// <summary>
    /// Ends the mission as a loss under the same seven-second guard as OnWin, but with no black
    /// bars and no slow motion, and with a delay of 1 before the lose screen.
    /// </summary>
    public void OnLose(string key, object[] messages)
    {
		Debug.Log("sasa--GameManager--任务失败");
        StopBgm();
        if (Time.realtimeSinceStartup - lastGameOverTime > 7)
        {
            PlayerZoom.Instance.slider.value = 0;
            playerController.ChangeState(PlayerState.Idle);

            lastGameOverTime = Time.realtimeSinceStartup;

            if (playingSceneParam != null && playingSceneParam.missionInfo != null)
            {
                DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.win_trigger, OnWin);
                DoodleLegion.Instance.StopListening(playingSceneParam.missionInfo.lose_trigger, OnLose);
            }

            StopPlayer();
            NGUIManager.Instance.IsLocked = true;
            // An empty key means the timer ran out: the dead-glass overlay is enabled and the hide
            // event follows after 0.5. A lose trigger hides the playing view at once.
            if (string.IsNullOrEmpty(key))
            {
                PlayerZoom.Instance.deadglass.enabled = true;
                Handler.Instance.HandleDelay(delegate()
                {
                    DoodleLegion.Instance.EventPost<HidePlayingEvent>(new HidePlayingEvent());
                }, 0.5f);
            }
            else
            {
                DoodleLegion.Instance.EventPost<HidePlayingEvent>(new HidePlayingEvent());
            }
            Handler.Instance.HandleDelay(delegate()
            {
                NGUIManager.Instance.IsLocked = false;
                ChangeState(GameState.GameOver);
                Lose();
            }, 1);
        }
    }

    private void Win()
    {
        SoundManager.Instance.PlayEffect("win");
        GameData.Instance.cachedRandomCharacterInfo.Clear();
        DoodleLegion.Instance.UINext<WinState>(true);
    }

    private void Lose()
    {
        SoundManager.Instance.PlayEffect("lose");
        GameData.Instance.cachedRandomCharacterInfo.Clear();
        DoodleLegion.Instance.UINext<LoseState>();
    }

    #endregion

    #region 周边工具

    /// <summary>
    /// A player firing with any gun other than SniperRifle goes back to its previous state.
    /// Otherwise queued state changes are cleared so none runs after the mission ends.
    /// </summary>
    private void StopPlayer()
    {
        if (Instance.playerController.fsmMachine.CurrentEnum == PlayerState.Fire
            && !(Instance.playerController.gun is SniperRifle))
        {
            Instance.playerController.LastState();
        }
        else
        {
            Instance.playerController.fsmMachine.waitForChangeStates.Clear();
        }
    }

    #endregion

    /// <summary>
    /// Swaps city ambience for the tense track only while the city source is playing and effects
    /// are on, so calls after the swap do nothing.
    /// </summary>
    public void Nervous()
    {
        if (citySoundOperator.audioSource.isPlaying && SoundManager.Instance.playEffect)
        {
            citySoundOperator.audioSource.Stop();
            citySoundOperator.gameObject.SetActiveRecursively(false);
            nervousSoundOperator.gameObject.SetActiveRecursively(true);
            nervousSoundOperator.audioSource.Play();
        }
    }

	/// <summary>
	/// Stops both tracks regardless of settings. OnWin and OnLose call it before their guard, so
	/// even ignored calls silence the music.
	/// </summary>
	public void StopBgm()
	{
		citySoundOperator.audioSource.Stop();
		nervousSoundOperator.audioSource.Stop();
	}
}
