/*
 * Saves and restores the lightmap assignment of each renderer in the hierarchy under
 * rootTransform. Awake registers the item with LightmapManager, which adds the item's lightmaps to
 * a global list and, on Reload, sets lightmapOffset and calls Load. Save records each renderer's
 * lightmap index and tiling offset under a path relative to rootTransform. Load looks those paths
 * up again and shifts each saved index by the offset.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity.Lightmap;
using jalriNor.Unity;

public class LightmapItem : MonoBehaviour
{
    /// <summary>
    /// When not -1, Load uses this value as the lightmap index for every renderer instead of
    /// lightmapOffset plus the saved index, and LightmapManager places this item's lightmaps at
    /// that position.
    /// </summary>
    public int lightmapOffsetForce = -1;
    [SerializeField]
    public LightmapDataWrapper[] lightmaps;
	public Transform rootTransform;
    public int lightmapOffset;
	public List<LightmapInfo> lightmapInfos;

    void Awake()
    {
        SingletonScript<LightmapManager>.Instance.Register(this);
    }

    void OnDestroy()
    {
    }

    /// <summary>
    /// Builds the slash-separated path from rootTransform down to trans, leaving out the root's own
    /// name, so root/A/B gives "A/B". The recursion walks parent links, so trans must lie under
    /// rootTransform.
    /// </summary>
    public string GetPath(Transform trans)
    {
        if (trans == rootTransform)
        {
            return string.Empty;
        }
        string path = GetPath(trans.parent);
        if (string.IsNullOrEmpty(path))
        {
            return trans.name;
        }
        return path + "/" + trans.name;
    }
	
	public Transform FindByPath(string path)
	{
		return rootTransform.FindChild(path);
	}
		
	public void Save()
    {
        if (rootTransform != null)
        {
    		int copyCount = 0;    		
    		List<string> names = new List<string>();
            lightmapInfos = new List<LightmapInfo>();        
            Transform[] transforms = rootTransform.GetComponentsInChildren<Transform>();
            for (int i = 0; i < transforms.Length; i++)
            {
                Transform trans = transforms[i];
                // Renames duplicates so that Load gets distinct paths. Because copyCount is shared
                // across all names, a second and third "Cube" become "Cube0" and "Cube1".
                if (ContainsName(names, trans.name))
                {
                    trans.name += copyCount;
    				copyCount ++;
                }
                names.Add(trans.name);
			}
            for (int i = 0; i < transforms.Length; i++)
            {
                Transform trans = transforms[i];
				Renderer renderer = trans.GetComponent<Renderer>();
                if (renderer != null)
                {
					renderer.receiveShadows = false;
					renderer.castShadows = false;
                    LightmapInfo lightmapInfo = new LightmapInfo();
                    lightmapInfo.name = trans.name;
                    lightmapInfo.path = GetPath(trans);
                    lightmapInfo.lightmapIndex = renderer.lightmapIndex;
                    lightmapInfo.lightmapTilingOffset = renderer.lightmapTilingOffset;
                    lightmapInfos.Add(lightmapInfo);
                }
            }
        }
    }

    public bool ContainsName(List<string> names, string n)
    {
        for (int i = 0; i < names.Count; i++)
        {
            if (names[i].Equals(n))
            {
                return true;
            }
        }
        return false;
    }

    public void Load()
    {
        if (rootTransform != null)
        {
            for (int i = 0; i < lightmapInfos.Count; i++)
            {
                LightmapInfo lightmapInfo = lightmapInfos[i];
                Transform trans = FindByPath(lightmapInfo.path);
                if (trans != null)
                {
                    Renderer renderer = trans.GetComponent<Renderer>();
                    // Lightmap data is reapplied only to static objects.
                    if (renderer != null && trans.gameObject.isStatic)
                    {
                        renderer.lightmapIndex = lightmapOffsetForce != -1 ? lightmapOffsetForce : lightmapOffset + lightmapInfo.lightmapIndex;
                        renderer.lightmapTilingOffset = lightmapInfo.lightmapTilingOffset;
                    }
                }
            }
        }
    }
}
