/// <summary>
/// Abstract base for ball spawn items; Soccer derives from it with no added members.
/// </summary>
public abstract class AbsBall : AbsSpawnItem {
	
}
