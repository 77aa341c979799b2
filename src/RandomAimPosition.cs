/*
 * Aim position that, when its clone wakes, makes itself current in the manager and has the player
 * controller refresh its aim.
 */
using UnityEngine;
using jalriNor.Unity;

public class RandomAimPosition : PlayerAimPosition {

  public override void WakeUpClone() {
    base.WakeUpClone();
    SingletonScript<PlayerAimPositionManager>.Instance.ChangeAimPosition(this.spawnInfo.ID);
    GameManager.Instance.playerController.UpdateAimPosition();
  }

}
