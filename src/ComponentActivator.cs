/*
 * Holds one inspector-assigned component and checks it together with SysInfoManager.IsSysLevelHigh
 * on Awake.
 */
using UnityEngine;
using jalriNor.Unity;
using jalriNor.Unity.GameObjects;

public class ComponentActivator : MonoBehaviour
{
    public Component comp;

    void Awake()
    {
        if (comp != null && SysInfoManager.IsSysLevelHigh)
        {
        }
    }
}
