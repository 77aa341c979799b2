/*
 * Produces a looping 2D aim offset by sampling one animation curve per axis against game time.
 */
using UnityEngine;

/// <summary>
/// 曲线瞄准, 连接到Actor上
/// </summary>
public class AimCurve : MonoBehaviour {


    public AnimationCurve xCurve;
    public AnimationCurve yCurve;

    public float xTime = 1f;
    public float xTimeScale = 0.1f;
    public float xScale = 1f;
    public float yTime = 1f;
    public float yTimeScale = 0.1f;
    public float yScale = 1f;

    Vector2 xy = new Vector2();

    /// <summary>
    /// Each axis samples its curve at (Time.time * timeScale) mod period, then scales the result:
    /// Time.time 25, xTimeScale 0.1 and xTime 1 give 2.5 % 1 = 0.5, so the result is xCurve(0.5) *
    /// xScale. Time.time follows Time.timeScale, so slow motion slows the sway. A period of 0
    /// yields NaN.
    /// </summary>
    public Vector2 GetXY() {
        xy.x = xCurve.Evaluate((Time.time * xTimeScale) % xTime) * xScale;
        xy.y = yCurve.Evaluate((Time.time * yTimeScale) % yTime) * yScale;
        return xy;
    }
}
