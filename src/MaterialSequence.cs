/*
 * Loads two materials by quality level. Once StartSequence is called, it steps through the
 * renderers one at a time, gives each the current material and waits time seconds between steps.
 * State flips at the start of each pass, so successive passes alternate between the two materials.
 */
using UnityEngine;
using System.Collections;
using jalriNor.Unity.Res;
using System.Collections.Generic;

public class MaterialSequence : MonoBehaviour
{
    public string materialPath1;
    public string materialPath1Low;
    public string materialPath2;
    public string materialPath2Low;
    public Material material1;
    public Material material2;
    public List<Renderer> group;
    public bool state;
    public float time = 0.1f;

    void Init()
    {
        // Loading happens only when a material is missing, so when both are preassigned, nothing
        // is loaded.
        if (material1 == null || material2 == null)
        {
            if (jalriNor.Unity.SysInfoManager.IsSysLevelHighOrMid)
            {
                material1 = ResManager.Load(materialPath1) as Material;
                material2 = ResManager.Load(materialPath2) as Material;
            }
            else
            {
                material1 = ResManager.Load(materialPath1Low) as Material;
                material2 = ResManager.Load(materialPath2Low) as Material;
            }
        }
    }

    public void StartSequence()
    {
        Init();
        // Any running sequence is stopped first, so repeated calls never leave two coroutines
        // running.
        StopSequence();
        StartCoroutine("StartSequenceC");
    }
    
    public void StopSequence()
    {
        StopCoroutine("StartSequenceC");
    }

    IEnumerator StartSequenceC()
    {
        while (enabled)
        {
            for (int i = 0; i < group.Count; i++)
            {
                if (i == 0)
                {
                    state = !state;
                }
                group[i].sharedMaterial = !state ? material2 : material1;
                yield return new WaitForSeconds(time);
            }
        }
    }
}
