/*
 * Debug helper: on Start it loads the bundle at path under Application.dataPath through a file URL
 * and logs each object's name and type.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class AssetBundlePrinter : MonoBehaviour {
     
    public string path;//文件路径

    IEnumerator Start()
    {
        string url = "file:///" + Application.dataPath + "/" + path;
        Debug.Log(url);
        WWW www = new WWW(url);
        yield return www;
        UnityEngine.Object[] objects = www.assetBundle.LoadAll();
        for (int i = 0; i < objects.Length; i++)
        {
            Debug.Log(objects[i].name + ":" + objects[i].GetType());
        }
        www.assetBundle.Unload(false);
        www.Dispose();
    }
}
