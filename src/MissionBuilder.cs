/*
 * Scene singleton holding inspector references to a spawn manager, an aim position and the scene
 * map district; its Start does nothing.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Unity;

public class MissionBuilder : SingletonScript<MissionBuilder> {
  public bool isEditor = false;
  public SpawnManager spawnManager;
  public PlayerAimPosition playerAimPosition;
  public SceneMapDistrict sceneMapDictrict;

  void Start() {
  }
}
