/*
 * Keeps a list of bundle records and loads each record's bundle in a coroutine from its localUrl,
 * then reports Loaded or Error through an AssetBundleCallback. One instance lives across scene
 * loads: Instance finds or creates it, and Awake destroys any later copy. Lookup helpers scan the
 * record list in order and return the first match, so list order decides which of two similar
 * entries wins. InstantiateByName and InstantiateByPath wrap the loads, then either spawn the
 * named asset or start an async scene load before passing the event on. Downloaded checks a file
 * under DownloadManager.DIR against a record's size and MD5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Unity.GameObjects;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Net;
using jalriNor.Devs;

public class AssetBundleLoader : MonoBehaviour {

    public const string sSuffix = "_asl";
    
    private static AssetBundleLoader sInstance;
    /// <summary>
    /// Resolves lazily in three steps: the cached instance, then a scene object named
    /// AssetBundleLoader, then a copy of the Resources prefab of that name. The component is taken
    /// through GetComponentOrNew and cached.
    /// </summary>
    public static AssetBundleLoader Instance
    {
        get
        {
            if (sInstance == null)
            {
                GameObject go = GameObject.Find("AssetBundleLoader");
                if (go == null)
                {
                    go = GameObject.Instantiate(Resources.Load("AssetBundleLoader")) as GameObject;
                    go.name = "AssetBundleLoader";
                }
                return sInstance = go.GetComponentOrNew<AssetBundleLoader>();
            }
            return sInstance; 
        }
    }

    /// <summary>
    /// Every lookup and load helper walks this list with no null check, so it must be assigned
    /// before any of them runs; only AddOrUpdate and Remove accept a null list.
    /// </summary>
    public List<AssetBundleData> assetBundleDatas;

    /// <summary>
    /// Keyed by localUrl, so two loads of the same URL wait on one shared WWW request instead of
    /// starting two downloads.
    /// </summary>
    protected Dictionary<String,WWW> wwwDict = new Dictionary<string,WWW>();
    protected Dictionary<String, AssetBundle> assetBundleDict = new Dictionary<string, AssetBundle>();

    public virtual void Awake()
    {
        // The sInstance == this case covers the getter having cached this component before its
        // Awake ran; any later copy destroys its own GameObject.
        if (sInstance == null || sInstance == this)
        {
            sInstance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public virtual void OnDestroy()
    {
        List<AssetBundle> assetBundles = assetBundleDict.Values.ToList<AssetBundle>();
        for (int i = 0; i < assetBundles.Count; i++)
        {
            AssetBundle e = assetBundles[i];
            if (e != null)
            {
                e.Unload(true);
            }
        }
    }

    #region AssetBundleData

    public bool Exists(string nameOrPath)
    {
        for (int i = 0; i < assetBundleDatas.Count; i++)
        {
            AssetBundleData assetBundleData = assetBundleDatas[i];
            // Exact, case-sensitive match on either field; a null argument throws.
            if(nameOrPath.Equals(assetBundleData.name) || nameOrPath.Equals(assetBundleData.originalPath))
            {
                return true;
            }
        }
        return false;
    }
    public bool Downloaded(string name)
    {
        // Uses Contains rather than EndsWith: 'weapons' becomes 'weapons.assetbundle', and a name
        // that already holds the extension anywhere is left as it is.
        if (!name.Contains(".assetbundle"))
        {
            name += ".assetbundle";
        }
        string path = DownloadManager.DIR + name;
        AssetBundleData assetBundleData = GetAssetBundleDataByAssetBundleName(name);
        if (assetBundleData != null)
        {
            // The checks run in order and stop at the first failure, so the file is hashed only
            // when it exists and its length equals the record's size. A size string that is not a
            // number makes long.Parse throw, and the md5 text must match GetMd5Hash's output
            // exactly, case included.
            return System.IO.File.Exists(path) && new System.IO.FileInfo(path).Length == long.Parse(assetBundleData.size) && assetBundleData.md5.Equals(SingleDownloader.GetMd5Hash(path));
        }
        return false;
    }

    public void AddOrUpdate(AssetBundleData assetBundleData)
    {
        if(assetBundleDatas!=null)
        {
            // Contains and Remove use AssetBundleData's equality, so an equal entry is taken out
            // and the argument is appended at the end. Because lookups return the first match, an
            // earlier entry with the same name then takes precedence.
            if(assetBundleDatas.Contains(assetBundleData))
            {
                assetBundleDatas.Remove(assetBundleData);
                assetBundleDatas.Add(assetBundleData);
            }
            else
            {
                assetBundleDatas.Add(assetBundleData);
            }
        }
    }
    public void Remove(AssetBundleData assetBundleData)
    {
        if (assetBundleDatas != null)
        {
            assetBundleDatas.Remove(assetBundleData);
        }
    }

    //根据资源名称生成完整的名称
    public string GetAssetBundleNameWithExt(string name)
    {
        // Returns the assetBundleName of the first record whose name matches exactly, or null for
        // an empty name or when nothing matches.
        if (!string.IsNullOrEmpty(name))
        {
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                if (name.Equals(assetBundleData.name))
                {
                    return assetBundleData.assetBundleName;
                }
            }
        }
        return null;
    }

    public AssetBundleData GetAssetBundleData(string assetName)
    {
        if (!string.IsNullOrEmpty(assetName))
        {
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                // Also matches on a substring of assetBundleName: 'sniper' matches a record whose
                // bundle name is 'wp_sniper_01.assetbundle' even when its name differs. A record
                // with a null assetBundleName that reaches this check throws.
                if (assetName.Equals(assetBundleData.name) || assetBundleData.assetBundleName.Contains(assetName))
                {
                    return assetBundleData;
                }
            }
        }
        return null;
    }

    public AssetBundleData GetAssetBundleDataByAssetBundleName(string assetBundleName)
    {
        if (!string.IsNullOrEmpty(assetBundleName))
        {
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                if ( assetBundleName.Equals(assetBundleData.assetBundleName))
                {
                    return assetBundleData;
                }
            }
        }
        return null;
    }

    public AssetBundleData GetAssetBundleDataWithBundleName(string assetBundleName)
    {
        if (!string.IsNullOrEmpty(assetBundleName))
        {
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                // Uses the same exact, case-sensitive match as
                // GetAssetBundleDataByAssetBundleName.
                if (assetBundleName.Equals(assetBundleData.assetBundleName))
                {
                    return assetBundleData;
                }
            }
        }
        return null;
    }

    //根据名称获得文件夹名称
    public string GetAssetBundleName(string name)
    {
        if (!string.IsNullOrEmpty(name))
        {
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                if (name.Equals(assetBundleData.name))
                {
                    // Keeps the text before the first dot: 'weapons.assetbundle' gives 'weapons',
                    // and 'a.b.assetbundle' gives 'a'.
                    return assetBundleData.assetBundleName.Split('.')[0];
                }
            }
        }
        return null;
    }

    #endregion

    #region load

    //根据名称加载
    public void LoadByName<T>(string name, AssetBundleCallback asetBundleCallback)
    {
        if(!string.IsNullOrEmpty(name))
        {
            // Every matching record starts its own load, so duplicate names give one callback
            // each. An empty name or no match means the callback is never called.
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                if (name.Equals(assetBundleData.name))
                {
                    Load<T>(assetBundleData, asetBundleCallback);
                }
            }
        }
    }

    //根据路径加载
    public void LoadByPath<T>(string originalPath, AssetBundleCallback asetBundleCallback)
    {
        if (!string.IsNullOrEmpty(originalPath))
        {
            // As in LoadByName, each record with this originalPath gets its own load and its own
            // callback.
            for (int i = 0; i < assetBundleDatas.Count; i++)
            {
                AssetBundleData assetBundleData = assetBundleDatas[i];
                if (originalPath.Equals(assetBundleData.originalPath))
                {
                    Load<T>(assetBundleData, asetBundleCallback);
                }
            }
        }
    }

    public void Load<T>(AssetBundleData assetBundleData, AssetBundleCallback asetBundleCallback)
    {
        // The coroutine runs on this component, so deactivating its GameObject or destroying it
        // stops pending loads before any callback fires.
        StartCoroutine(LoadC<T>(assetBundleData, asetBundleCallback));
    }
    public IEnumerator LoadC<T>(AssetBundleData assetBundleData, AssetBundleCallback asetBundleCallback)
    {
        if (assetBundleData != null)
        {
            // A record that already holds a bundle skips the download. Because no yield comes
            // first, the Loaded callback then runs inside the StartCoroutine call itself.
            if (assetBundleData.assetBundle == null)
            {
                //加载AssetBundle  
                WWW www = null;
                if (!wwwDict.TryGetValue(assetBundleData.localUrl, out www))
                {
                    www = new WWW(assetBundleData.localUrl);
                    wwwDict[assetBundleData.localUrl] = www;
                }
                yield return www;
                WWW cached;
                if (wwwDict.TryGetValue(assetBundleData.localUrl, out cached) && cached == www)
                {
                    wwwDict.Remove(assetBundleData.localUrl);
                }
                // A failed download, or one that is not a bundle, leaves assetBundle null, and the
                // check below reports that as Error.
                assetBundleData.assetBundle = www.assetBundle;
                if (assetBundleData.assetBundle != null)
                {
                    assetBundleDict[assetBundleData.localUrl] = assetBundleData.assetBundle;
                }
            }
            if (asetBundleCallback != null)
            {
                if (assetBundleData.assetBundle == null)
                {
                    asetBundleCallback(AssetBundleEvent.Error, assetBundleData);
                }
                else
                {
                    asetBundleCallback(AssetBundleEvent.Loaded, assetBundleData);
                }
            }
        }
        else
        {
            // A null record yields one frame and never calls the callback.
            yield return null;
        }
    }
    #endregion

    #region instantiate
     
    public void InstantiateByName<T>(string name, AssetBundleCallback assetBundleCallback)
    {
        LoadByName<T>(name,(assetBundleEvent, assetBundleData) => {
            // The branch depends on the record's type. Asset records instantiate the object
            // named after the record from its bundle once it has loaded, Scene records pass the record name to
            // DoodleLegion.Instance.SceneLoadAsync, and the caller's callback runs afterwards.
            switch(assetBundleData.assetBundleType)
            {
                case AssetBundleType.Asset:
                    if (assetBundleEvent == AssetBundleEvent.Loaded)
                        GameObject.Instantiate(assetBundleData.assetBundle.Load(assetBundleData.name));
                    break;
                case AssetBundleType.Scene:
                    DoodleLegion.Instance.SceneLoadAsync(assetBundleData.name, string.Empty);
                    break;
            } 
            if(assetBundleCallback!=null)
            {
                assetBundleCallback(assetBundleEvent, assetBundleData);
            }
        });
    }
    public void InstantiateByPath<T>(string originalPath, AssetBundleCallback assetBundleCallback)
    {
        LoadByPath<T>(originalPath, (assetBundleEvent, assetBundleData) =>
        {
            // Does the same spawning step as InstantiateByName, for records found by originalPath.
            switch (assetBundleData.assetBundleType)
            {
                case AssetBundleType.Asset:
                    if (assetBundleEvent == AssetBundleEvent.Loaded)
                        GameObject.Instantiate(assetBundleData.assetBundle.Load(assetBundleData.name));
                    break;
                case AssetBundleType.Scene:
                    DoodleLegion.Instance.SceneLoadAsync(assetBundleData.name, string.Empty);
                    break;
            }
            if (assetBundleCallback != null)
            {
                assetBundleCallback(assetBundleEvent, assetBundleData);
            }
        });
    }

    #endregion

    /// <summary>
    /// The shown loader raises only Loaded and Error through this delegate.
    /// </summary>
    public delegate void AssetBundleCallback(AssetBundleEvent assetBundleEvent, AssetBundleData assetBundleData);

    public void Unload()
    {
        for (int i = 0; i < assetBundleDatas.Count; i++)
        {
            AssetBundleData assetBundleData = assetBundleDatas[i];
            if (assetBundleData.assetBundle != null)
            {
                // Unload(true) also unloads the assets already loaded from the bundle; the record
                // keeps its assetBundle field.
                assetBundleData.assetBundle.Unload(true);
            }
        }
    }

    public void Release(string name)
    {
        for (int i = 0; i < assetBundleDatas.Count; i++)
        {
            AssetBundleData assetBundleData = assetBundleDatas[i];
            // Unloads every loaded record with this exact name, not only the first one found.
            if (assetBundleData.assetBundle != null && assetBundleData.name.Equals(name))
            {
                assetBundleData.assetBundle.Unload(true);
            }
        }
    }
}
