/*
 * Each frame copies the target's pose onto this object. The rotation is the target's rotation
 * times the Euler offset, and the position offset is rotated into that frame and added to the
 * target's position. Start registers this camera on the target.
 */
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class FollowerCamera : MonoBehaviour {

    public GameObject target;

    public Vector3 targetPositionOffset;

    public Vector3 targetRotationOffset;

    // Use this for initialization
    void Start () 
	{
        InitTarget();
	}

    void Update()
    {
        if (target)
        {
            transform.rotation = target.transform.rotation * Quaternion.Euler(targetRotationOffset);
            transform.position = transform.rotation * targetPositionOffset + target.transform.position;
        }
    }

    /// <summary>
    /// 初始化对象
    /// </summary>
    public void InitTarget()
    {
        if (target)
        {
            FollowerCameraTarget followerCameraTarget = target.GetComponentOrNew<FollowerCameraTarget>();
            followerCameraTarget.followerCamera = this;   
        }
    }
}
