/*
 * Spawned item with no behaviour beyond AbsSpawnItem.
 */
using UnityEngine;

public class AbsSpawnStaticItem : AbsSpawnItem
{
    #region Initialize

    public AbsSpawnStaticItem() { }

    #endregion
}
