/*
 * Parameters for opening the Main scene: a mission, a gun type that defaults to 1, and the state
 * to open, which is one of the STATE constants.
 */
using jalriNor.Excel;
using jalriNor.Unity;
using jalriNor.Unity.Scenes;

public class MainSceneParam : GameSceneParam
{
    public const int STATE_MAIN = 1;

    public const int STATE_MISSION = 2;

    public const int STATE_POWERUPS = 3;

    public const int STATE_UPGRADE = 4;

    public const int STATE_VIP = 5;

    public const int STATE_FESTIVAL = 6;

    public MissionInfo missionInfo;

    public int nextState = STATE_MAIN;

    public int gunType = 1;
}
