/*
 * Registry of player aim positions, found by the ID in each one's spawnInfo, together with the
 * position currently selected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Unity;

public class PlayerAimPositionManager : SingletonScript<PlayerAimPositionManager> {
  public PlayerAimPosition currentAimPosition;
  public List<PlayerAimPosition> playerAimPositions = new List<PlayerAimPosition>();

  public void Register(PlayerAimPosition playerAimPosition) {
    playerAimPositions.Add(playerAimPosition);
  }

  public void ChangeAimPosition(String id) {
    // There is no early exit: with duplicate IDs the last match wins, and an unknown ID leaves the
    // current position unchanged.
    for (int i = 0; i < playerAimPositions.Count; i++) {
      var aimPosition = playerAimPositions[i];
      if (aimPosition.spawnInfo.ID.Equals(id)) {
        currentAimPosition = aimPosition;
      }
    }
  }

  public PlayerAimPosition GetCurrentAimPosition() {
    return currentAimPosition;
  }

  /// <summary>
  /// Unlike ChangeAimPosition, this returns the first match, or null if none matches.
  /// </summary>
  public PlayerAimPosition GetAimPosition(String id) {
    for (int i = 0; i < playerAimPositions.Count; i++) {
      var aimPosition = playerAimPositions[i];
      if (aimPosition.spawnInfo.ID.Equals(id)) {
        return aimPosition;
      }
    }
    return null;
  }

}
