/// <summary>
/// Marker item that Soccer aims its launches toward when it is present.
/// </summary>
public class SoccerTarget : AbsSpawnItem {
}
