/*
 * Aim position that makes itself the current aim position when it wakes, then asks the player
 * controller to refresh its aim in Start.
 */
using jalriNor.Unity;

public class ForceAimPosition : PlayerAimPosition
{
    public override void Awake()
    {
        base.Awake();
        PlayerAimPositionManager.Instance.ChangeAimPosition(this.spawnInfo.ID);
    }

    private void Start()
    {
        // 预防万一
        GameManager.Instance.playerController.UpdateAimPosition();
    }
}
