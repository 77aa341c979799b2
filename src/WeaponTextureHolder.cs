/*
 * Shows the gun camera's render texture in an NGUI panel that switches between its windowed layout
 * (the base's relativeOffset and relativeSize) and full screen. Clicking the texture toggles
 * between the two with anchor and stretch tweens, and dragging it rotates the gun camera. The
 * fullScreen flag is shared by Toggle, Reset and a delayed callback, and it decides the panel
 * depth. Init must run before clicks, because it binds the texture.
 */
using UnityEngine;
using jalriNor.Legion.UI;
using jalriNor.Unity;

public class WeaponTextureHolder : NGUICompHolder
{
	public bool fullScreen;

	/// <summary>
	/// When false, clicks on the texture do not switch it between windowed and full screen.
	/// </summary>
	public bool canToggle = true;

	public WeaponTextureHolder(string prefabName)
		: base(prefabName)
	{
	}

	public WeaponTextureHolder(string prefabName, Vector2 relativeOffset, Vector2 relativeSize, bool canToggle = true)
		: base(prefabName, relativeOffset, relativeSize)
	{
		this.canToggle = canToggle;
	}

	public override void Init()
	{
		base.Init();
		base.GetComponent<UITexture>("weapontexture").mainTexture = SingletonScript<GunCamera>.Instance.renderTexture;
	}

	public override void OnClick(GameObject go)
	{
		switch (go.name)
		{
		case "weapontexture":
			if (canToggle)
			{
				Toggle();
			}
			break;
		}
	}

	public override void OnDrag(GameObject go, Vector2 delta)
	{
		switch (go.name)
		{
		case "weapontexture":
			if ((bool)WeaponDetailHolder.sSceneManGo && WeaponDetailHolder.sSceneManGo.active)
			{
				SingletonScript<GunCamera>.Instance.Rotate(delta);
			}
			else
			{
				// Flips vertical drag when the scene object from WeaponDetailHolder is missing or
				// inactive.
				delta.y = 0f - delta.y;
				SingletonScript<GunCamera>.Instance.Rotate(delta);
			}
			// Keeps the size of the vertical velocity and takes its sign from the horizontal drag.
			// For example, velocity.y -3 with delta.x 5 gives 3, and delta.x 0 gives -3.
			SingletonScript<GunCamera>.Instance.velocity.y = Mathf.Abs(SingletonScript<GunCamera>.Instance.velocity.y) * (float)((!(delta.x > 0f)) ? (-1) : 1);
			break;
		}
	}

	/// <summary>
	/// Jumps straight back to the windowed layout and depth 90, with no tween.
	/// </summary>
	public void Reset()
	{
		fullScreen = false;
		UIAnchor component = go.transform.GetComponent<UIAnchor>();
		component.relativeOffset = relativeOffset;
		UIStretch component2 = go.transform.GetComponent<UIStretch>();
		component2.relativeSize = relativeSize;
		go.GetComponent<UIPanel>().depth = 90;
	}

	public void Toggle()
	{
		fullScreen = !fullScreen;
		if (fullScreen)
		{
			// Raises the depth before the grow tween, so the panel draws above other panels while
			// it expands.
			go.GetComponent<UIPanel>().depth = 9000;
			TweenAnchor component = go.transform.GetComponent<TweenAnchor>();
			component.from = relativeOffset;
			component.to = new Vector2(0.5f, 0.5f);
			component.duration = 0.5f;
			component.ResetToBeginning();
			component.enabled = true;
			TweenStretch component2 = go.transform.GetComponent<TweenStretch>();
			component2.from = relativeSize;
			component2.to = new Vector2(1f, 1f);
			component2.duration = 0.5f;
			component2.ResetToBeginning();
			component2.enabled = true;
		}
		else
		{
			TweenAnchor component3 = go.transform.GetComponent<TweenAnchor>();
			component3.from = new Vector2(0.5f, 0.5f);
			component3.to = relativeOffset;
			component3.duration = 0.3f;
			component3.ResetToBeginning();
			component3.enabled = true;
			TweenStretch component4 = go.transform.GetComponent<TweenStretch>();
			component4.from = new Vector2(1f, 1f);
			component4.to = relativeSize;
			component4.duration = 0.3f;
			component4.ResetToBeginning();
			component4.enabled = true;
			// Lowers the depth only after the 0.3 s shrink tween ends. The check skips this if the
			// panel was toggled back to full screen in the meantime.
			SingletonScript<Handler>.Instance.HandleDelay(delegate
			{
				if (!fullScreen)
				{
					go.transform.GetComponent<UIPanel>().depth = 90;
				}
			}, 0.3f, true);
		}
	}
}
