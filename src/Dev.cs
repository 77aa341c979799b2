using UnityEngine;

/// <summary>
/// Debug drawing for development builds: lines shown in the scene view only, wrapping
/// Debug.DrawRay and Debug.DrawLine so the calls can be found and silenced in one place.
/// </summary>
public static class Dev
{
    public static void DrawRay(Vector3 start, Vector3 dir, Color color)
    {
        Debug.DrawRay(start, dir, color);
    }

    public static void DrawLine(Vector3 start, Vector3 end, Color color)
    {
        Debug.DrawLine(start, end, color);
    }
}
