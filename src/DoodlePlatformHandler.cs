using UnityEngine;
 
public class DoodlePlatformHandler : MonoBehaviour {
    // Use this for initialization

    void Awake ()
    {
        // Only logs on Awake; no platform calls are made here.
        Debug.Log("nemo--DoodlePlatformHandler--Awake");

    }
}
