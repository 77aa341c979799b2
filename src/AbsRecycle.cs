/*
 * Base of the object pools. recycleItems holds up to max items, each wrapping a copy of originObj
 * parented under the pool. WarmUp makes them ahead of use; Retain hands out a free item, making a
 * new one while the pool is below max, and gives null when all are in use. An item goes back to
 * the pool through its own Release.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class AbsRecycle<TItem> : MonoBehaviour where TItem : AbsRecycleItem
{
    /// <summary>
    /// The object the pool copies; pools are looked up by its name.
    /// </summary>
    public Object originObj;

    /// <summary>
    /// The most items the pool makes.
    /// </summary>
    public int max = 10;

    public List<TItem> recycleItems = new List<TItem>();

    /// <summary>
    /// Makes nothing by itself; subclasses that warm up at start call WarmUp after it.
    /// </summary>
    public virtual void Awake()
    {
    }

    /// <summary>
    /// Wraps a new copy of originObj in a pool item.
    /// </summary>
    public abstract TItem NewRecycleItem(Object newObj);

    /// <summary>
    /// Fills the pool up to max; without originObj it makes nothing.
    /// </summary>
    public virtual void WarmUp()
    {
        while (originObj != null && recycleItems.Count < max)
        {
            NewItem();
        }
    }

    /// <summary>
    /// The first free item, marked in use; null when all max items are in use or there is no
    /// originObj to copy.
    /// </summary>
    public virtual TItem Retain()
    {
        for (int i = 0; i < recycleItems.Count; i++)
        {
            TItem item = recycleItems[i];
            if (item != null && !item.IsUsing())
            {
                item.Retain();
                return item;
            }
        }

        if (originObj != null && recycleItems.Count < max)
        {
            TItem item = NewItem();
            item.Retain();
            return item;
        }
        return null;
    }

    private TItem NewItem()
    {
        Object newObj = Instantiate(originObj);
        GameObject newGo = newObj as GameObject;
        if (newGo != null)
        {
            newGo.transform.parent = transform;
        }
        TItem item = NewRecycleItem(newObj);
        recycleItems.Add(item);
        return item;
    }
}
