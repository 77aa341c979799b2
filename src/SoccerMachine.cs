/// <summary>
/// On wake, puts the child Soccer ball back at its start and lets it score again.
/// </summary>
public class SoccerMachine : AbsSpawnItem {

	public override void WakeUp(){
		base.WakeUp();
		GetComponentInChildren<Soccer>().Reset();
	}
}
