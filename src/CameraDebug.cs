/*
 * Each frame passes this object's right, up and forward axes to Dev.DrawRay in red, green and
 * blue, to show its orientation.
 */
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class CameraDebug : MonoBehaviour {


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        Dev.DrawRay(gameObject.transform.position, gameObject.transform.right, Color.red);
        Dev.DrawRay(gameObject.transform.position, gameObject.transform.up, Color.green);
        Dev.DrawRay(gameObject.transform.position, gameObject.transform.forward, Color.blue);
    }
}
