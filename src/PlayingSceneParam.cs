/*
 * Carries the mission into the Playing scene.
 */
using jalriNor.Unity.Scenes;

public class PlayingSceneParam : GameSceneParam
{
    public jalriNor.Excel.MissionInfo missionInfo;
}
