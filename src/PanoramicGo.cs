/*
 * Keeps this object at an offset from a camera and lays the goTransforms out in a row that slides
 * and wraps as the camera turns; nothing moves until Init runs.
 */
using UnityEngine;

public class PanoramicGo : MonoBehaviour {

	public Camera followCamera;

	public Vector3 positionOffset;
	public Vector3 eulerOffset;

	public float gap = 10;

	public Transform[] goTransforms;
	
	private Transform _transform;
	private Transform _cameraTransform;
	
	public void Init () {
		_transform = transform;
		_cameraTransform = followCamera.transform;
	}
	
	void Update () {
		if (_cameraTransform != null && _transform != null) {
			_transform.position = _cameraTransform.position + _cameraTransform.rotation * positionOffset;
			_transform.eulerAngles = _cameraTransform.eulerAngles + eulerOffset;
			
			float cof = (_cameraTransform.eulerAngles.y ) / 360f * goTransforms.Length;
			
			for (int i=0; i < goTransforms.Length; i++) {
				Transform t = goTransforms[i];
				Vector3 pos = _transform.position;
				
				// C# % keeps the dividend's sign, so offsets stay in (-count*gap, 0]; with 4 items
				// and yaw 90, cof is 1, item 0 sits at -gap and item 3 at 0.
				pos += _cameraTransform.rotation * new Vector3((-(i+cof))%goTransforms.Length*gap, 0, 0);
				
				t.position = pos;
			}
		}
	}
}
