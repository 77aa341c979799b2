/*
 * Component marking a point on a mission terrain, with its own tag string.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Unity;

public class MissionPoint : MonoBehaviour {
	public MissionTerrain missionTerrain;
	public new string tag;
}
