// Stand-in for FingerGestures' SwipeGesture: plain C# replacement, not FingerGestures' code.

/// <summary>A quick stroke of a finger.</summary>
public class SwipeGesture : Gesture
{
}
