/*
 * Pool of GameObjects that carry a T component; it warms up right after the base Awake.
 */
using UnityEngine;

public class CompRecycle<T> : AbsRecycle<CompRecycleItem<T>> where T : Component
{
    public override void Awake()
    {
        base.Awake();
        WarmUp();
    } 

    public override CompRecycleItem<T> NewRecycleItem(Object newObj)
    {
        CompRecycleItem<T> recycleItem = new CompRecycleItem<T>();
        // Throws if newObj is not a GameObject; comp is null when T is missing.
        recycleItem.go = (GameObject)newObj;
        recycleItem.comp = recycleItem.go.GetComponent<T>();
        return recycleItem;
    }
}
