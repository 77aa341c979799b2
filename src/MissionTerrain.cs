/*
 * Scene singleton that keeps the list of MissionPoint components. The list is gathered from its
 * children in Awake and changed by Add and Remove. It answers lookups by tag, by nearness and at
 * random.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

public class MissionTerrain : SingletonScript<MissionTerrain> {
  public int xCount = 10;
  public int yCount = 10;
  public float xSpacing = 1.0f;
  public float ySpacing = 1.0f;
  public List<MissionPoint> missionPoints;

  public override void Awake() {
    base.Awake();
    missionPoints = new List<MissionPoint>(GetComponentsInChildren<MissionPoint>());
  }

  public void Add(MissionPoint mp) {
    // Skips duplicates, and does nothing until Awake has built the list.
    if (missionPoints != null && !missionPoints.Contains(mp)) {
      missionPoints.Add(mp);
      mp.missionTerrain = this;
    }
  }

  public void Remove(MissionPoint mp) {
    if (missionPoints != null) {
      missionPoints.Remove(mp);
    }
  }

  public MissionPoint FindMissionPoint(string tag) {
    for (int i = 0; i < missionPoints.Count; i++) {
      var mp = missionPoints[i];
      if (mp != null && mp.tag.Equals(tag)) {
        return mp;
      }
    }
    return null;
  }

  public MissionPoint FindNearest(GameObject go) {
    var position = go.transform.position;
    // Points 1000 units or more away are never returned, so with none closer the result is null.
    float distance = 1000;
    MissionPoint result = null;
    missionPoints.ForEach(mp => {
      if (mp != null) {
        var d = Vector3.Distance(mp.gameObject.transform.position, position);
        // Excludes the queried object itself, so a point never finds itself as its own nearest.
        if (d < distance && go != mp.gameObject) {
          result = mp;
          distance = d;
        }
      }
    });
    return result;
  }

  public MissionPoint RandomMissionPoint() {
    // Random.Range with int bounds excludes the upper one, so for a non-empty list every index it
    // gives is valid.
    return missionPoints[Random.Range(0, missionPoints.Count)];
  }
}
