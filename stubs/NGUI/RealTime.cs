// Stand-in for NGUI's RealTime: plain C# replacement, not NGUI's code.
using UnityEngine;

/// <summary>Unscaled time: the clock that keeps running while Time.timeScale is 0.</summary>
public class RealTime : MonoBehaviour
{
    /// <summary>Seconds since start, not scaled.</summary>
    public static float time { get { return Time.realtimeSinceStartup; } }

    /// <summary>Seconds of the last frame, not scaled.</summary>
    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}
