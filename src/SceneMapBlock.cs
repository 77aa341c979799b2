/*
 * A single map block; named child transforms give its public positions, which can be fetched by
 * name.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneMapBlock : MonoBehaviour {
  public Transform publicPositionParent;
  [HideInInspector]
  public List<Transform> publicPositions;

  public Vector3 GetPosition(string publicPositionName) {
    for (int i = 0; i < publicPositions.Count; i++) {
      Transform tp = publicPositions[i];
      if (tp.name.Equals(publicPositionName)) {
        return tp.position;
      }
    }
    // A name that is not found yields the origin.
    return Vector3.zero;
  }
}
