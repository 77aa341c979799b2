/*
 * While enabled, swaps two materials between two renderer groups every time seconds. When state is
 * false, group1 gets material2 and group2 gets material1, and the next tick reverses this. On
 * enable, the materials are loaded from the high/mid or low paths unless both are already
 * assigned. The coroutine is started and stopped by name as the component is enabled and disabled.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Unity.Res;

public class MaterialSwitcher : MonoBehaviour
{
    public string materialPath1;
    public string materialPath1Low;
    public string materialPath2;
    public string materialPath2Low;
    public Material material1;
    public Material material2;
    public List<Renderer> group1;
    public List<Renderer> group2;
    public bool state;
    public float time = 3;

    void Init()
    {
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

    void OnEnable()
    {
        Init();
        StartCoroutine("SwitchC");
    }

    void OnDisable()
    {
        StopCoroutine("SwitchC");
    }

    IEnumerator SwitchC()
    {
        while (enabled)
        {
            for (int i = 0; i < group1.Count; i++)
            {
                group1[i].sharedMaterial = !state ? material2 : material1;
            }
            for (int i = 0; i < group2.Count; i++)
            {
                group2[i].sharedMaterial = !state ? material1 : material2;
            }
            // State flips after it is applied, so the next tick uses the other pairing.
            state = !state;
            yield return new WaitForSeconds(time);
        }
    }
}
