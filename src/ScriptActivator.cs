/*
 * In Awake, enables script only when SysInfoManager rates the device High; otherwise script is
 * left unchanged.
 */
using UnityEngine;

public class ScriptActivator : MonoBehaviour
{    
    public MonoBehaviour script;

    private void Awake()
    {
        if (script != null && jalriNor.Unity.SysInfoManager.IsSysLevelHigh)
            script.enabled = true;
    }
}
