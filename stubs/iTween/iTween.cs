// Stand-in for iTween: plain C# replacement, not iTween's code.
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A tween running on its target object: MoveTo adds one, it moves the object over time and
/// removes itself when done.
/// </summary>
public class iTween : MonoBehaviour
{
    public enum LoopType
    {
        /// <summary>Play once.</summary>
        none,
    }

    public enum EaseType
    {
        /// <summary>Constant speed.</summary>
        linear,
    }

    Vector3[] mPath;
    float[] mDistances;
    float mTime;
    float mElapsed;
    bool mOrientToPath;
    float mLookTime;
    string mOnComplete;
    GameObject mOnCompleteTarget;

    /// <summary>A Hashtable from name, value, name, value … pairs; names are taken in lower case.</summary>
    public static Hashtable Hash(params object[] args)
    {
        Hashtable hash = new Hashtable();
        if (args.Length % 2 != 0)
            Debug.LogError("iTween.Hash: the arguments must be name/value pairs");
        for (int i = 0; i + 1 < args.Length; i += 2)
            hash[args[i].ToString().ToLowerInvariant()] = args[i + 1];
        return hash;
    }

    /// <summary>
    /// Moves the target through the points of "path" (Vector3[]) in "time" seconds (default 1) of
    /// game time, at constant speed along straight segments between them, from the first point
    /// to the last. "orienttopath" turns it to face its way, taking about "looktime" seconds to
    /// turn. When it arrives, the method named "oncomplete" is called by SendMessage on
    /// "oncompletetarget" (default: the target). A MoveTo replaces one still running on the
    /// target.
    /// </summary>
    public static void MoveTo(GameObject target, Hashtable args)
    {
        if (target == null)
            return;
        Vector3[] path = args["path"] as Vector3[];
        if (path == null || path.Length == 0)
        {
            Debug.LogError("iTween.MoveTo: no path for " + target.name);
            return;
        }

        foreach (iTween running in target.GetComponents<iTween>())
        {
            running.mPath = null;
            Destroy(running);
        }

        iTween tween = target.AddComponent<iTween>();
        tween.mPath = (Vector3[])path.Clone();
        tween.mDistances = new float[path.Length];
        for (int i = 1; i < path.Length; i++)
            tween.mDistances[i] = tween.mDistances[i - 1] + Vector3.Distance(path[i - 1], path[i]);
        tween.mTime = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        tween.mOrientToPath = args.Contains("orienttopath") && Convert.ToBoolean(args["orienttopath"]);
        tween.mLookTime = args.Contains("looktime") ? Convert.ToSingle(args["looktime"]) : 0f;
        tween.mOnComplete = args["oncomplete"] as string;
        tween.mOnCompleteTarget = args.Contains("oncompletetarget") ? args["oncompletetarget"] as GameObject : target;
        target.transform.position = path[0];
    }

    void Update()
    {
        if (mPath == null)
            return;
        mElapsed += Time.deltaTime;
        float fraction = mTime > 0f ? Mathf.Clamp01(mElapsed / mTime) : 1f;

        Transform t = transform;
        Vector3 from = t.position;
        Vector3 to = PointAt(fraction * mDistances[mDistances.Length - 1]);
        t.position = to;

        Vector3 way = to - from;
        if (mOrientToPath && way.sqrMagnitude > 1e-8f)
        {
            Quaternion look = Quaternion.LookRotation(way, Vector3.up);
            t.rotation = mLookTime > 0f ? Quaternion.Slerp(t.rotation, look, Time.deltaTime / mLookTime) : look;
        }

        if (fraction >= 1f)
        {
            mPath = null;
            Destroy(this);
            if (!string.IsNullOrEmpty(mOnComplete) && mOnCompleteTarget != null)
                mOnCompleteTarget.SendMessage(mOnComplete, SendMessageOptions.DontRequireReceiver);
        }
    }

    /// <summary>The point that far along the path.</summary>
    Vector3 PointAt(float distance)
    {
        for (int i = 1; i < mPath.Length; i++)
        {
            if (distance <= mDistances[i])
            {
                float length = mDistances[i] - mDistances[i - 1];
                float f = length > 0f ? (distance - mDistances[i - 1]) / length : 1f;
                return Vector3.Lerp(mPath[i - 1], mPath[i], f);
            }
        }
        return mPath[mPath.Length - 1];
    }
}
