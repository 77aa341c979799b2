/*
 * When the item wakes up with a next position id set, it glides the player's transform from the
 * current aim position to the next one. It first turns player input off and parents the player to
 * the target position. It then blends position and Euler angles linearly over duration seconds.
 * Only then does it register the new position with the aim position manager, refresh the
 * controller's aim and turn input back on.
 */
using UnityEngine;
using jalriNor.Cs;
using MoreAttribute = SpawnInfo.MoreAttribute;
using jalriNor.Legion;
using jalriNor.Sniper.Core;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;

public class AimPositionOperator : AbsSpawnStaticItem {
    [More]
    public string nextPositionId;

    [More]
    public float duration = 3f;

    public override void WakeUp()
    {
        Debug.Log("WakeUp:" + spawnInfo.ID);
        base.WakeUp();

        // With no next position id, waking up does nothing beyond the base class and input is
        // never turned off.
        if (!string.IsNullOrEmpty(nextPositionId))
        {
            StartCoroutine(ChangeAimPositionC());
        }
    }

    System.Collections.IEnumerator ChangeAimPositionC()
    {
        Debug.Log(spawnInfo.ID);
        InputPlayerController playerController = GameManager.Instance.playerController;
        playerController.enabled = false;
        PlayerAimPosition curPosition = SingletonScript<PlayerAimPositionManager>.Instance.GetCurrentAimPosition();

        // With no current aim position, the target is made current first, so curPosition is never
        // null below; the move then starts and ends at the same point.
        if (curPosition == null)
        {
            SingletonScript<PlayerAimPositionManager>.Instance.ChangeAimPosition(nextPositionId);
        }
        curPosition = SingletonScript<PlayerAimPositionManager>.Instance.GetCurrentAimPosition();
        PlayerAimPosition nextPosition = SingletonScript<PlayerAimPositionManager>.Instance.GetAimPosition(nextPositionId);

        float time = 0;
        // The player is reparented before the one-frame yield, so the start rotation is read
        // afterwards under the new parent.
        playerController._transform.parent = nextPosition.transform;
        yield return null;

        Vector3 fromPos = curPosition.transform.position;
        Vector3 toPos = nextPosition.transform.position;
        Vector3 fromEuler = playerController._transform.eulerAngles;
        Vector3 toEuler = (nextPosition.transform.rotation * Quaternion.Euler(nextPosition.defaultLocalEulers)).eulerAngles;

        // Each axis of the target angle is shifted by 360 so the blend takes the short way round.
        // For example, going from y 350 to y 10 gives a gap of 340, above 180, so the target
        // becomes 370 and the turn is 20 degrees.
        if (fromEuler.x - toEuler.x > 180)
        {
            toEuler.x += 360;
        }
        else if (fromEuler.x - toEuler.x < -180)
        {
            toEuler.x -= 360;
        }
        if (fromEuler.y - toEuler.y > 180)
        {
            toEuler.y += 360;
        }
        else if (fromEuler.y - toEuler.y < -180)
        {
            toEuler.y -= 360;
        }
        if (fromEuler.z - toEuler.z > 180)
        {
            toEuler.z += 360;
        }
        else if (fromEuler.z - toEuler.z < -180)
        {
            toEuler.z -= 360;
        }

        while (time <= duration)
        {
            // percent runs from 0 towards 1; with duration 3 and a 0.5 second frame, the second
            // frame is at a third of the way.
            float percent = time / duration;
            playerController._transform.position = Vector3.Lerp(fromPos, toPos, percent);
            playerController._transform.eulerAngles = Vector3.Lerp(fromEuler, toEuler, percent);
            time += Time.deltaTime;
            yield return null;
        }

        // The manager's current position changes only after the move, so during the glide it still
        // reports the old one.
        SingletonScript<PlayerAimPositionManager>.Instance.ChangeAimPosition(nextPositionId);
        playerController.UpdateAimPosition();

        playerController.enabled = true;
        yield return null;
    }

}
