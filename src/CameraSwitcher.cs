/*
 * Turns cameras on or off by the name of their GameObject in the cameras array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Unity.GameObjects;

public class CameraSwitcher : MonoBehaviour 
{
    public GameObject[] cameras;

    public List<Camera> ignoreCameras;

    public void Switch(string cameraName)
    {
        foreach (GameObject go in cameras)
        {
            // Cameras listed in ignoreCameras keep their current state. Every other camera is
            // enabled if its object has the given name and disabled otherwise.
            if (!ignoreCameras.Contains(go.camera))
            {
  
                if (go.name.Equals(cameraName))
                {
                    Active(go.camera, true);
                }
                else
                {
                    Active(go.camera, false);
                }
            }
        }
    }

    public void Active(string cameraName, bool active)
    {
        foreach (GameObject go in cameras)
        {
            if (go.name.Equals(cameraName))
            {
                Active(go.camera, active);
            }
        }
    }

    public void Active(Camera camera, bool active)
    {
        // Toggles the camera's whole GameObject, not just the Camera component.
        camera.gameObject.active = active;
    }
}
