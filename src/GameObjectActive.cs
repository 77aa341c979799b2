/*
 * On Awake, deactivates this object and its children unless SysInfoManager reports a high system
 * level.
 */
using UnityEngine;
using jalriNor.Unity;

public class GameObjectActive : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        if (!SysInfoManager.IsSysLevelHigh)
        {
            gameObject.SetActiveRecursively(false);
        }
    }
}
