using UnityEngine;


/// <summary>
/// The enumerated types of asset bundles
/// </summary>
public enum AssetBundleType
{
    /// <summary>
    /// a standard asset bundle
    /// </summary>
    Asset,
    /// <summary>
    /// a scene asset bundle
    /// </summary>
    Scene
}

/// <summary>
/// The asset bundle event to treat
/// </summary>
public enum AssetBundleEvent
{
    /// <summary>
    /// bundle is loaded
    /// </summary>
    Loaded,
    /// <summary>
    /// error during the load
    /// </summary>
    Error
}
