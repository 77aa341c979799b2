/*
 * Keeps this object at an offset from a camera and scrolls its main texture by the camera's yaw,
 * one full turn moving the offset by 1; Init must run first.
 */
using UnityEngine;

public class PanoramicUv : MonoBehaviour {

	public Camera followCamera;

	public Vector3 positionOffset;
	public Vector3 eulerOffset;

	
	private Transform _transform;
	private Transform _cameraTransform;
	private Material mat;
	
	public void Init () {
		_transform = transform;
		_cameraTransform = followCamera.transform;
		// sharedMaterial is the asset every renderer using it shares, so the scrolling shows on
		// all of them.
		mat = GetComponent<MeshRenderer>().sharedMaterial;
	}
	
	void Update () {
		if (_cameraTransform != null && _transform != null) {
			_transform.position = _cameraTransform.position + _cameraTransform.rotation * positionOffset;
			_transform.eulerAngles = _cameraTransform.eulerAngles + eulerOffset;
		
			mat.SetTextureOffset("_MainTex", new Vector2(_cameraTransform.eulerAngles.y / 360f, 0));
		}
	}
}
