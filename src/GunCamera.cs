/*
 * Renders the gun camera into an offscreen texture sized to a fraction of the screen, and each
 * frame eases its transform toward target. Drag input in Rotate turns target's parent, and while
 * rotate is set Update also spins that parent by velocity.y degrees per second.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.Screens;
using jalriNor.Cs;

public class GunCamera : SingletonScript<GunCamera> {
	
	public Transform target;
	public Transform trans;

	public Vector3 velocity;
	
	public Camera renderCamera;
	public RenderTexture renderTexture;
	
	public bool rotate;
	
	public Vector2 xRange = new Vector2(-30,30);

	void Start () {
		if (renderCamera == null) {
			renderCamera = GetComponent<Camera>();
		}
		
		// 1920x1080 gives 0.8 and a 1536x864 texture; 1280x720 gives 0.9 and 1152x648; smaller
		// screens render at full size.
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
		int width = Mathf.RoundToInt(Screen.width * percentage);
		int height = Mathf.RoundToInt(Screen.height * percentage);
		
		renderTexture = new RenderTexture(width, height, 24, RenderTextureFormat.ARGB32);
		renderCamera.targetTexture = renderTexture;
	}
	
	public void Rotate(Vector2 delta)
	{
		if(rotate)
		{   
			
			// Dividing by DPI ties the turn to physical drag distance instead of pixels; dragging
			// up lowers x and dragging right raises y.
			Vector2 offset = delta * 30 / ScreenHelper.GetDpi();
            var targetEular = target.parent.eulerAngles;
			targetEular.x -= offset.y;
			targetEular.y += offset.x;
			targetEular.x = MathfHelper.EulerRange(targetEular.x, xRange.x, xRange.y);
			target.parent.eulerAngles = targetEular;
		}	

	}
	
	void Update() {
		
		if (target) {
			
			if(rotate)
			{
				Vector3 euler = target.parent.localEulerAngles;
				euler.y += velocity.y * Time.deltaTime;

				target.parent.localEulerAngles = euler;	
			}
			// At 60 fps the factor is about 0.2, so each frame closes roughly a fifth of the
			// remaining gap.
			trans.position = Vector3.Lerp(trans.position , target.position, Time.deltaTime * 12f);
			trans.rotation = Quaternion.Lerp(trans.rotation , target.rotation, Time.deltaTime * 12f);
		}
	}

}
