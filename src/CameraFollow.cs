/*
 * At Start it places the camera once, looking down at the target from behind. After that, each
 * frame casts a forward ray and draws it for debugging.
 */
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class CameraFollow : MonoBehaviour {

    public GameObject target;
    public float zoomSpeed = 0.5f;
    public float movingSpeed = 1.0f;
    public float rotateSpeed = 1.0f;
    public float distance = 1.0f;
    public float viewAngle = 20.0f;

	// Use this for initialization
	void Start () {
        if(target)
        {            
            transform.rotation = Quaternion.Euler(viewAngle, target.transform.rotation.eulerAngles.y, 0);
            // Rotating (0,0,-distance) by the view rotation puts the camera distance units back
            // along its view. With viewAngle 20 and distance 1 it sits about 0.34 above the
            // target.
            transform.position = transform.rotation * new Vector3(0, 0, -distance) + target.transform.position;
        }
	}
	
	// Update is called once per frame
	void Update () { 
        
        // test demo for unity
        int layerLayer = 1 << 8;
        // Inverting 1 << 8 makes the ray hit every layer except layer 8.
        layerLayer = ~layerLayer;
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity, layerLayer))
        {
            Dev.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * hit.distance, Color.yellow);
        }
        else
        {
            Dev.DrawRay(transform.position, transform.TransformDirection(Vector3.forward) * 1000.0f, Color.white);
        }
	}
}
