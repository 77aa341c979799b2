/*
 * Starts one combined download of two bundle files through the shared download manager, notes
 * completion from its finish event, then loads the scene bundle from the download folder and
 * requests an asynchronous level load; the handler is detached in OnDestroy.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Net;
using jalriNor.Cs;
using System;
using jalriNor.Devs;

public class DownloadTest : MonoBehaviour
{
    bool loaded;
    // Use this for initialization
    void Start ()
    {
        Singleton<DownloadManager>.Instance.onFinish += OnFinish;
        // The comma in the source makes the manager build one multi-file job under id "1", whose
        // finish event fires after both files end.
        Singleton<DownloadManager>.Instance.Download("1","http://203.0.113.10:8000/job/shooter/ws/cloned-projects/shooter/ShooterUnity/Assets/ScenesBundles/Terrain_Cargo_2-Cargo_1.unity3d,http://203.0.113.10:8000/job/shooter/ws/cloned-projects/shooter/ShooterUnity/Assets/ResourcesBundles/City.assetbundle");
    }

    void OnDestroy ()
    {
        Singleton<DownloadManager>.Instance.onFinish -= OnFinish;
    }

    void OnResponse(IAsyncResult result,object state)
    {

    }

    void OnEnd(IAsyncResult result,object state)
    {

    }

    void OnFinish(IDownloader downloader)
    {
        loaded = true;
    }

    // Update is called once per frame
    void Update ()
    {
        // Clearing the flag first keeps one finish event from starting the coroutine twice.
        if(loaded)
        {
            loaded = false;
            StartCoroutine(LoadC());
        }
    }

    IEnumerator LoadC()
    {
        string url = "file://" + DownloadManager.DIR + "Terrain_Cargo_2-Cargo_1.unity3d";
        WWW assetWWW = new WWW(url);
        yield return assetWWW;
        Logger.D(assetWWW.assetBundle.name);
        Application.LoadLevelAsync("Terrain_City_2-City_1");
        yield return null;
    }
}
