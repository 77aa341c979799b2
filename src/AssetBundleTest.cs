/*
 * Test script: on Start it asks the shared loader to load and spawn the record named
 * Terrain_Cargo_2-Cargo_1, with an empty callback. Load fetches one bundle from a fixed local file
 * and instantiates an object from it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity.GameObjects;
using jalriNor.Devs;

public class AssetBundleTest : MonoBehaviour {

    private string BundleURL = "file:///D:/Dev/unity_projects/shooter/ShooterUnity/all_weapons.assetbundle";

    private string SceneURL = "file:///D:/Dev/unity_projects/shooter/ShooterUnity/Assets/ScenesBundles/Terrain_Cargo_2-Cargo_1.unity3d";

    void Start () 
	{
        // The record's assetBundleType, not the type argument, decides between spawning an object
        // and loading a scene.
        AssetBundleLoader.Instance.InstantiateByName<GameObject>("Terrain_Cargo_2-Cargo_1", AssetBundleCallback);
	}
    void AssetBundleCallback(AssetBundleEvent assetBundleEvent, AssetBundleData assetBundleData)
    { 
    }

    IEnumerator Load()
    {
        Logger.D(BundleURL);
        WWW www = new WWW("file:///D:/Dev/unity_projects/shooter/ShooterUnity/Assets/ResourcesBundles/WP_machinegun_01.assetbundle");
        yield return www;
        AssetBundle bundle = www.assetBundle;
        GameObject.Instantiate(bundle.Load("WP_sniper_01", typeof(GameObject)));
    }
}
