/*
 * Renders a camera into a small texture shown on a UITexture, sized from the width and height
 * fields; the screen size only picks the 0.8, 0.9 or 1 factor.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.Screens;

public class UITextureCamera : MonoBehaviour {
	public Camera renderCamera;
	public RenderTexture renderTexture;
	public UITexture uiTexture;

	public int width = 400;
	public int height = 240;
	public RenderTextureFormat renderTextureFormat = RenderTextureFormat.RGB565;
	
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
			renderTexture = null;
		}
	}
	
	private void SetResolution(float percentage) {
		// With the defaults on a 1920-wide screen this gives a 320x192 texture.
		int width = Mathf.RoundToInt(this.width * percentage);
		int height = Mathf.RoundToInt(this.height * percentage);
		
		renderTexture = new RenderTexture(width, height, 8, renderTextureFormat);
		renderCamera.targetTexture = renderTexture;
		uiTexture.mainTexture = renderTexture;
	}
}
