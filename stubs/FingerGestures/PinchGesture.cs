// Stand-in for FingerGestures' PinchGesture: plain C# replacement, not FingerGestures' code.

/// <summary>Two fingers moving apart or together.</summary>
public class PinchGesture : Gesture
{
    /// <summary>Change of the gap between the fingers since the last step (positive: apart).</summary>
    public float Delta;
}
