/*
 * Spawn item carrying a position group read from spawn data.
 */
using jalriNor.Excel;

public class PositionItem : AbsSpawnItem {

	[SpawnInfo.More]
	public int positionGroup;
}
