/*
 * Metadata for one downloadable asset bundle. localUrl is a file URL made by joining
 * DownloadManager.DIR and assetBundleName with no separator added.
 */
using System;
using UnityEngine;
using jalriNor.Net;


[Serializable]
public class AssetBundleData {

    public String name;
    public String originalPath;
    public AssetBundleType assetBundleType;
    public String assetBundleName;

    public int version = 1;
    public String remoteUrl;
    public String size;
    public String md5;
    public AssetBundle assetBundle;

    public string localUrl {
        get { return "file://" + DownloadManager.DIR + assetBundleName; }
    }

    /// <summary>
    /// Equality and hashing use name alone, so name must be non-null, and two entries with the same
    /// name count as one bundle.
    /// </summary>
    public override bool Equals(object obj) {
        return ((obj is AssetBundleData) && this.name.Equals(((AssetBundleData)obj).name));
    }

    public override int GetHashCode() {
        return name.GetHashCode();
    }
}
