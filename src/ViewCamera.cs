using UnityEngine;

using jalriNor.Unity;
using jalriNor.Unity.Screens;

/// <summary>
/// Holds the camera that RendererResizer measures field of view and distance from.
/// </summary>
public class ViewCamera : MonoBehaviour {
	
	public Camera viewCamera;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

	}
}
