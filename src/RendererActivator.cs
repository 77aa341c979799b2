/*
 * Shows or hides a Renderer whenever the activator base calls Enabled, and falls back to this
 * object's own renderer if none is assigned.
 */
using UnityEngine;

public class RendererActivator : AbsComponentActivator {
	
	public Renderer renderer;

	public override void Awake ()
	{
		if (renderer == null) {
			renderer = GetComponent<Renderer>();
		
		}
		base.Awake ();
	}

	public override void Enabled (bool enabled)
	{
		renderer.enabled=enabled;
	}

}
