/*
 * Runs the start-up loading scene. It prepares game data on a worker thread, registers the UI and
 * data providers and sets the time values. After at least five seconds in all, it starts the
 * default scene load and hides the launch view.
 */
using System;
using System.Collections;
using UnityEngine;
using jalriNor.Async;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Legion.Routers.Common;
using jalriNor.Unity;
using jalriNor.Unity.Scenes;

public class GameLoading : AbsSceneLoading
{
    public UISprite progressUs;
    public UIAnchor iconAnchor;

    private DoodleLegion doodleLegion;

    private void Awake()
    {
        // The coroutine runs on the Handler singleton, not on this component.
        SingletonScript<Handler>.Instance.StartCoroutineCustom(PrepareC());
    }

    private IEnumerator PrepareC()
    {
        float realtimeSinceStartup = Time.realtimeSinceStartup;
        GameData.WorkaroundNewGenerator();
        doodleLegion = Singleton<DoodleLegion>.Instance;
        doodleLegion.Get<jalriNor.Legion.Routers.IRouter>().RegisterProvider("PROVIDER_UI", new UIProvider(SingletonScript<NGUIManager>.Instance));
        doodleLegion.UINext<LoadingState>();
        yield return new WaitForThreadCoroutine(() =>
        {
            GameData.Instance.Prepare();
        });
        Singleton<GameContext>.Instance.Prepare();
        Singleton<GameContext>.Instance.OgReset();
        doodleLegion.Get<jalriNor.Legion.Routers.IRouter>().RegisterProvider("PROVIDER_DATA", new SqliteProvider(GameData.Instance));
        doodleLegion.SetTimeScale(1);
        // A value of 0.02 gives 50 fixed steps per second.
        doodleLegion.SetFixedDeltaTime(0.02f);

        // 保证至少5秒的Loading时间
        float time = Time.realtimeSinceStartup - realtimeSinceStartup;
        // For example, if preparation took 3.2 seconds this waits 1.8, and after 5 seconds or more
        // it waits 0. Time scale was set to 1 just above, so this scaled wait matches real time.
        yield return new WaitForSeconds(Mathf.Max(5 - time, 0f));
        StartCoroutine(LoadingDefaultC());

        // 隐藏启动页
        DoodlePlatform.HideFeatureview();
    }

    private IEnumerator LoadingDefaultC()
    {
        // The default scene is loaded only when the base class has not handled loading and no load
        // is already running.
        if (!LoadingHandled())
        {
            if (!Singleton<DoodleLegion>.Instance.SceneIsLoading())
            {
                Singleton<DoodleLegion>.Instance.SceneLoadAsync(defaultLoading);
            }
        }
        yield return null;
    }

    private void OnProgress(float progress)
    {
        try
        {
        }
        catch (Exception)
        {
        }
    }
}
