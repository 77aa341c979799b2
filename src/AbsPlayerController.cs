
/// <summary>
/// Abstract player controller base that adds nothing to AbsFSMController parameterized by
/// PlayerState.
/// </summary>
public abstract class AbsPlayerController : AbsFSMController<PlayerState>
{
    
}
