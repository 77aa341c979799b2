/*
 * Follows a target transform each LateUpdate with the same logic as FollowerItem. A speed above
 * 900 snaps position or rotation to the target. Otherwise the object eases towards it by
 * smoothDeltaTime times the speed each frame. Axis values below 999 then override the matching
 * Euler angle.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class FollowerItem1 : AbsSpawnItem {

	public Transform targetTrans;
	public float positionSpeed = 1f;
	public float eulerSpeed = 1f;

    public float x = 1000f;

    public float y = 1000f;

    public float z = 1000f;

	void LateUpdate () {
		// At a speed of 2 and 30 frames a second, each frame closes about a fifteenth of the
		// remaining distance.
		if (positionSpeed > 900f) {
			_transform.position = targetTrans.position;
		} else {
			_transform.position = Vector3.Lerp (_transform.position, targetTrans.position, Time.smoothDeltaTime * positionSpeed);
		}

		if (eulerSpeed > 900f) {
			_transform.rotation = targetTrans.rotation;
		} else {
			_transform.rotation = Quaternion.Lerp (_transform.rotation, targetTrans.rotation, Time.smoothDeltaTime * eulerSpeed);
		}
		Vector3 euler = _transform.eulerAngles;
        // The default of 1000 on an axis leaves it as the blend produced.
        if(x<999)
        {
		    euler.x = x;
        }
        if (y < 999)
        {
		    euler.y = y;
        }
        if (z < 999)
        {
		    euler.z = z;
        }
		_transform.eulerAngles = euler;
	}
}
