/*
 * Sizes this GameObject's UIStretch from a reference resolution held in origScreenWidth and
 * origScreenHeight. Awake and the Scale setter both call Set, which finds or adds the UIStretch
 * and passes it either a size computed from the screen or the manual relativeSize and container.
 */
using UnityEngine;

/// <summary>
/// 目前width，height是根据ipod touch4 960x640 的性质宽为800 高为480
/// ScaleType默认为Min 代表着使用宽高比最小的值
/// </summary>
public class UIStretcher : MonoBehaviour
{
	public Camera uiCamera;
	public bool runOnlyOnce;
	private bool scale = true;
	public ScaleType scaleType = ScaleType.Min;
	
	public int width;
	public int height;
	public UIStretch uiStretch;
	public Vector2 relativeSize;
	public GameObject container;
	public int origScreenWidth = 800;
	public int origScreenHeight = 480; 
	
	public bool Scale {
		get {
			return scale;
		}
		set{
			scale = value;
			Set();
		}
	}
	
	public enum ScaleType
	{
		Width,Height,Min,Both
	}
	
	void Awake(){
        // Awake overwrites any inspector values, so the first Set always uses an 800x480
        // reference.
        origScreenWidth = 800;
        origScreenHeight = 480;
		Set();
		
		if (runOnlyOnce) {
			this.enabled = false;
		}
	}
	
	void Set()
	{
		uiStretch = gameObject.GetComponent<UIStretch> ();
		
		if (uiStretch == null) {
			uiStretch = gameObject.AddComponent<UIStretch>();
		}
		
		uiStretch.uiCamera = uiCamera;
		uiStretch.style = UIStretch.Style.Both;
		uiStretch.runOnlyOnce = runOnlyOnce;
		// With scale on, the container is cleared so UIStretch sizes against the screen alone;
		// with it off, the manual values pass through unchanged.
		if (scale) {
			uiStretch.relativeSize = GetRelativeSize();
			uiStretch.container= null;
		} else {
			uiStretch.relativeSize = relativeSize;
			uiStretch.container= container;
		}
		
	}
	
	Vector2 GetRelativeSize()
	{
		float x = 0, y =0;
		float scaleWidth = (Screen.width * 1.0f) / origScreenWidth;
		float scaleHeight = (Screen.height * 1.0f) / origScreenHeight;
		ScaleType type = scaleType;
		if(type == ScaleType.Min)
		{
			// This picks the axis for this call only. scaleType keeps Min, so later calls pick
			// the smaller ratio again.
			if (scaleWidth < scaleHeight) {
				type = ScaleType.Width;
			} else {
				type = ScaleType.Height;
			}
		}
		// Width and Height apply one factor to both axes, which keeps the aspect ratio; Both
		// scales each axis by its own ratio. Example: a 1280x720 screen gives ratios of 1.6 and
		// 1.5, so Min picks Height. With width 200 and height 100, x = 200*1.5/1280 = 0.234 and y
		// = 100/480 = 0.208.
		switch (type) {
		case ScaleType.Width:
			x = (width *1.0f) / origScreenWidth;
			y = (height * scaleWidth) / Screen.height;
			break;
		case ScaleType.Height:
			x = (width * scaleHeight) / Screen.width;
			y = (height *1.0f) / origScreenHeight;
			break;
		case ScaleType.Both:
		default:
			x = (width *1.0f) / origScreenWidth;
			y = (height *1.0f) / origScreenHeight;
			break;
		}
		
		return new Vector2(x,y);
	}
	
}
