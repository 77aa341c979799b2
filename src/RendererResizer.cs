/*
 * Sizes this object in Awake to fill the view camera's frustum at its distance.
 */
using UnityEngine;

using jalriNor.Unity.Screens;

public class RendererResizer : MonoBehaviour {

	public ViewCamera viewCamera;
	public Vector2 scale = Vector2.one;
	
	void Awake () {
		float distance = Vector3.Distance(viewCamera.transform.position, transform.position);
		// fov/360*pi is half the vertical field of view in radians; fov 60 at distance 10 gives
		// about 11.55 units, and x is widened by the screen aspect.
		float height = 2f * Mathf.Tan(viewCamera.viewCamera.fieldOfView / 360 * 3.1415926f) * distance;
		
		Vector3 scale = transform.localScale;
		scale.x = height * Screen.width / Screen.height * this.scale.x;
		scale.z = height * this.scale.y;
		
		transform.localScale = scale;
	}
}
