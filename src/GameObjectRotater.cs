/*
 * Rotates a transform every frame by velocity degrees per second around each axis, defaulting to
 * its own transform, and takes the frame delta from RealTime or Time depending on realTime.
 */
using UnityEngine;

public class GameObjectRotater : MonoBehaviour
{
    public Transform targetTrans;
    public Vector3 velocity;
    public bool realTime = true;

    void Start()
    {
        if (targetTrans == null) {
            targetTrans = transform;
        }
    }

    void Update()
    {
        if (realTime)
        {
            targetTrans.Rotate(velocity * RealTime.deltaTime);
        }
        else
        {
            targetTrans.Rotate(velocity * Time.deltaTime);
        }
    }
}
