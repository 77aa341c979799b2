/*
 * Spawn item that, when woken, moves each spawn item listed in sortIds to its own random position
 * from a position group, copying that position's world position and rotation.
 */
using System.Collections.Generic;
using MoreAttribute = SpawnInfo.MoreAttribute;
using jalriNor.Unity;
using UnityEngine;

public class ZRandomSortItem : AbsSpawnItem
{
    /// <summary>
    /// 随机排序 可以随机将一个子节点不同的位置
    /// </summary>
	[More]
	public List<string> sortIds;
    /// <summary>
    /// Position分组
    /// </summary>
	[More]
	public int positionGroup;

    public override void WakeUp()
    {
        base.WakeUp();

        List<PositionItem> l_pss = SpawnManager.Instance.GetPositionItems(positionGroup);
        // An id with no spawn item uses no position. Once positions run out, the remaining items
        // keep their place: three found ids and two positions leave the third unmoved.
        for (int i = 0; i < sortIds.Count; i++)
        {
            string l_id = sortIds[i];
            AbsSpawnItem l_asi = SpawnManager.Instance.GetSpawnItem(l_id);
            if (l_asi != null)
            {
                PositionItem l_pi = RandomPositionItem(l_pss);
                if (l_pi != null)
                {
                    l_asi.transform.position = l_pi.transform.position;
                    l_asi.transform.rotation = l_pi.transform.rotation;
                }
            }
        }
    }

    /// <summary>
    /// Returns null for a null or empty list. Otherwise it removes the picked entry, so the same
    /// position is never handed out twice.
    /// </summary>
    public PositionItem RandomPositionItem(List<PositionItem> positionItems)
    {
        if (positionItems == null || positionItems.Count == 0)
        {
            return null;
        }
        PositionItem l_pi = positionItems[Random.Range(0, positionItems.Count)];
        positionItems.Remove(l_pi);
        return l_pi;
    }
}
