/*
 * Creates a render texture scaled to the screen in Awake, points the camera at it and shows it on
 * a renderer, then releases and destroys it in OnDestroy.
 */
using UnityEngine;

public class RenderCamera : MonoBehaviour {
	public Camera renderCamera;
	public RenderTexture renderTexture;
	public Renderer renderer;
	
	void Awake () {
		if (renderCamera == null) {
			renderCamera = GetComponent<Camera>();
		}
		
		if (Screen.width >= 1920 || Screen.height >= 1920) {
			SetResolution(0.8f);
		} else if (Screen.width >= 800 || Screen.height >= 800) {
			SetResolution(0.9f);
		} else {
			SetResolution(1f);
		}
	}
	
	void OnDestroy() {
		if (renderTexture != null) {
			renderTexture.Release();
			Destroy(renderTexture);
			renderTexture = null;
		}
	}
	
	private void SetResolution(float percentage) {
		int width = Mathf.RoundToInt(Screen.width * percentage);
		int height = Mathf.RoundToInt(Screen.height * percentage);
		
		renderTexture = new RenderTexture(width, height, 8);
		renderCamera.targetTexture = renderTexture;
		
		// renderer.material gives this renderer its own material instance, leaving other renderers
		// of the original unchanged.
		renderer.material.mainTexture = renderTexture;
	}
}
