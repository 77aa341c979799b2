// Stand-in for FingerGestures' FingerGestures class: plain C# replacement, not FingerGestures' code.
// Only the touch data a gesture carries is here; no recognizer runs on this host.
using System.Collections.Generic;
using UnityEngine;

/// <summary>Holder of the touch types.</summary>
public class FingerGestures
{
    /// <summary>One touching finger.</summary>
    public class Finger
    {
        /// <summary>Screen position in pixels.</summary>
        public Vector2 Position;
    }

    /// <summary>The fingers taking part in a gesture.</summary>
    public class FingerList
    {
        readonly List<Finger> mFingers;

        public FingerList(params Finger[] fingers)
        {
            mFingers = new List<Finger>(fingers ?? new Finger[0]);
        }

        public int Count { get { return mFingers.Count; } }

        public Finger this[int index] { get { return mFingers[index]; } }
    }
}
