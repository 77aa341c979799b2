/*
 * Recoil offset from two curves. Each Fire pushes the x and y times forward by timeStep, Update
 * winds them back toward 0, and GetXY samples the curves at those times.
 */
using UnityEngine;

public class RecoilCurve : MonoBehaviour {
  public AnimationCurve xCurve;
  public AnimationCurve yCurve;
  public float xTime;
  public float yTime;
  public float xTimeScale = 1f;
  public float xScale = 1f;
  public float yTimeScale = 1f;
  public float yScale = 1f;
  public float timeStep = 0.1f;
  public bool loop;
  Vector2 xy;

  void Update() {
    if (xTime >= 0) {
      float scale = Mathf.Max(0.01f, Time.timeScale);
      // Dividing by timeScale cancels slow motion, so recovery runs at real-time speed. The 0.01
      // floor avoids dividing by zero while paused.
      xTime -= (Time.deltaTime / scale) * xTimeScale;
      xTime = Mathf.Max(xTime, 0);
    }
    if (yTime >= 0) {
      float scale = Mathf.Max(0.01f, Time.timeScale);
      yTime -= (Time.deltaTime / scale) * yTimeScale;
      yTime = Mathf.Max(yTime, 0);
    }
  }

  public Vector2 GetXY() {
    xy.x = xCurve.Evaluate(xTime) * xScale;
    xy.y = yCurve.Evaluate(yTime) * yScale;
    return xy;
  }

  public void Fire() {
    xTime += timeStep;
    yTime += timeStep;
    if (loop) {
      // With loop on, times wrap into 0..1, so 0.95 + 0.1 gives 0.05. Without it they clamp at 1.
      xTime %= 1;
      yTime %= 1;
    } else {
      xTime = Mathf.Min(xTime, 1);
      yTime = Mathf.Min(yTime, 1);
    }
  }
}
