/*
 * In Awake, picks a comma-separated list of material paths by system quality level and assigns the
 * loaded materials, in order, as the renderer's shared materials. The high level uses pathHigh,
 * the mid level uses pathMid or falls back to pathHigh, and any other level uses pathLow.
 * instantiateOne chooses ResManager.Instantiate over Load for each path. Any exception, including
 * one from an empty path for the chosen level, is swallowed and leaves the materials unchanged.
 */
using System;
using UnityEngine;
using jalriNor.Unity.Res;
using System.Collections.Generic;

[RequireComponent(typeof(Renderer))]
public class MaterialLoader : MonoBehaviour
{
    public bool instantiateOne;

    public string pathHigh;
    public string pathMid;
    public string pathLow;

    public virtual void Awake()
    {
        string[] paths = null;
        List<Material> materials = new List<Material>();
        try
        {
            if (jalriNor.Unity.SysInfoManager.IsSysLevelHigh)
            {
                if (!string.IsNullOrEmpty(pathHigh))
                {
                    // For example, "a,b" becomes two materials in slots 0 and 1; spaces are not
                    // trimmed.
                    paths = pathHigh.Split(',');		
                }
            }
            else if (jalriNor.Unity.SysInfoManager.IsSysLevelMid)
            {
                string path = !string.IsNullOrEmpty(pathMid) ? pathMid : pathHigh;
                if (!string.IsNullOrEmpty(path))
                {
                    paths = path.Split(',');
                }
            }
            else 
            {
                if (!string.IsNullOrEmpty(pathLow))
                {
                    paths = pathLow.Split(',');
                }
            }
            for (int i = 0; i < paths.Length; i++)
            {
                string path = paths[i];
                if (instantiateOne)
                {
                    materials.Add(ResManager.Instantiate<Material>(path));
                }
                else 
                {
                    materials.Add(ResManager.Load<Material>(path));
                }
            }
            
            GetComponent<Renderer>().sharedMaterials = materials.ToArray();
        }
        catch (Exception)
        {
        }
    }
}
