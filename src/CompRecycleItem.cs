/*
 * Pool entry pairing a GameObject with its component. Retain and Release set the in-use flag and
 * activate or deactivate the whole hierarchy to match.
 */
using UnityEngine;

[System.Serializable]
public class CompRecycleItem<T> : AbsRecycleItem
{
    public GameObject go;

    public T comp;

    public bool isUsing;

    public override void Retain()
    {
        isUsing = true;
        go.SetActiveRecursively(true);
    }

    public override void Release()
    {
        isUsing = false;
        go.SetActiveRecursively(false);
    }
    public override bool IsUsing()
    {
        return isUsing;
    } 
}
