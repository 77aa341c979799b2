/*
 * Pool item contract; CompRecycleItem tracks use through Retain, Release and IsUsing.
 */
using UnityEngine;

[System.Serializable]
public abstract class AbsRecycleItem
{
    public abstract void Retain();

    public abstract void Release();

    public abstract bool IsUsing();
}
