/// <summary>
/// Spawn item that adds no behavior to the base class.
/// </summary>
public class RandomTarget : AbsSpawnItem {
}
