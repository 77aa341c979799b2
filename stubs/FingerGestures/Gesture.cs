// Stand-in for FingerGestures' Gesture: plain C# replacement, not FingerGestures' code.

/// <summary>A recognized gesture, sent to its listeners by message (e.g. OnPinch).</summary>
public class Gesture
{
    /// <summary>Seconds since the gesture started.</summary>
    public float ElapsedTime;

    public FingerGestures.FingerList Fingers = new FingerGestures.FingerList();
}
