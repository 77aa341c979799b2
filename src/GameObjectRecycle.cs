/*
 * Supplies a GameObject item type to the generic recycler. Each item wraps one GameObject and an
 * in-use flag. Retain sets the flag, and Release clears it and also deactivates the object.
 */
using System;
using UnityEngine;
using jalriNor.Unity.Res;

public class GameObjectRecycle : AbsRecycle<GameObjectRecycle.GoRecycleItem>
{
    [Serializable]
    public class GoRecycleItem : AbsRecycleItem
    {
        public GameObject go;
        public bool isUsing;

        public override void Retain()
        {
            isUsing = true;
        }

        public override void Release()
        {
            if (go != null) 
            {
                go.SetActiveRecursively(false);
            }
            isUsing = false;
        }

        public override bool IsUsing()
        {
            return isUsing;
        }
    }

    public override GoRecycleItem NewRecycleItem(UnityEngine.Object newObj)
    {
        GoRecycleItem goRecycleItem = new GoRecycleItem();
        // The cast throws InvalidCastException if newObj is not a GameObject.
        goRecycleItem.go = (GameObject)newObj;
        return goRecycleItem;
    }
}
