/*
 * Sits on a followed object and holds the FollowerCamera that registered itself through
 * InitTarget.
 */
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class FollowerCameraTarget : MonoBehaviour {

    public FollowerCamera followerCamera;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
