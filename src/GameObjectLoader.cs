/*
 * After the base loader's Awake, parents the loaded instance under this object at zero local
 * position and rotation, and deactivates it when isEnabledAfterLoading is false.
 */
using UnityEngine;
using jalriNor.Unity.Res;

public class GameObjectLoader : AbsObjectLoader<GameObject>
{
    public bool isEnabledAfterLoading = true;

    public override void Awake()
    {
        base.Awake();

        if (instance != null)
        {
            instance.transform.parent = transform;
            instance.transform.localPosition = Vector3.zero;
            instance.transform.localEulerAngles = Vector3.zero;
            if (!isEnabledAfterLoading)
            {
                instance.SetActiveRecursively(false);
            }
        }
    }
}
