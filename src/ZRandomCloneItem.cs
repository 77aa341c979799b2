/*
 * Spawn item that, when woken, copies the spawn item found by cloneId onto randomly chosen
 * positions from a position group. Each copy joins SpawnManager's spawn list with an indexed ID
 * and name, is parented under SpawnManager, is placed at its position, and is woken as a clone.
 * The original is then deactivated.
 */
using System.Collections;
using System.Collections.Generic;
using MoreAttribute = SpawnInfo.MoreAttribute;
using jalriNor.Unity;
using UnityEngine;

public class ZRandomCloneItem : AbsSpawnItem
{
    /// <summary>
    /// 原节点
    /// </summary>
	public AbsSpawnItem originItem;
    /// <summary>
    /// 原节点ID
    /// </summary>
	[More]
	public string cloneId = string.Empty;
    /// <summary>
    /// Position分组
    /// </summary>
	[More]
	public int positionGroup;
    /// <summary>
    /// 复制的节点的数量
    /// </summary>
	[More]
	public int cloneCount = 1;
    /// <summary>
    /// 复制体
    /// </summary>
    public List<PositionItem> positionItems;

    public override void WakeUp()
    {
        base.WakeUp();
        StartCoroutine(WakeUpC());
    }

    /// <summary>
    /// No yield comes before yield break, so the whole body runs inside the StartCoroutine call.
    /// </summary>
    private IEnumerator WakeUpC()
    {
        originItem = SpawnManager.Instance.GetSpawnItem(cloneId);
        // The original is activated before copying so that the clones come out active. It is
        // switched off again after the loop.
        originItem.gameObject.SetActiveRecursively(true);
        
        positionItems = RandomPositions(SpawnManager.Instance.GetPositionItems(positionGroup), cloneCount);
        for (int i = 0; i < positionItems.Count; i++)
        {
            PositionItem positionItem = positionItems[i];
            AbsSpawnItem l_asi = (Instantiate(originItem.gameObject) as GameObject).GetComponent<AbsSpawnItem>();
            SpawnManager.Instance.spawnItems.Add(l_asi);
            // The suffix is the loop index, so cloning ID "A" twice gives "A_0" and "A_1".
            l_asi.spawnInfo.ID = originItem.spawnInfo.ID + "_" + i;
            l_asi.gameObject.name = originItem.gameObject.name + "_" + i;
            // Parent, position and rotation are all set before WakeUp and WakeUpClone run.
            l_asi._transform.parent = SpawnManager.Instance.transform;
            //设置 父节点的位置
            l_asi._transform.position = positionItem.transform.position;
            l_asi._transform.rotation = positionItem.transform.rotation;
            l_asi.WakeUp();
            l_asi.WakeUpClone();
        }
        originItem.gameObject.SetActiveRecursively(false);
        yield break;
    }

    /// <summary>
    /// 随机的选择几个出来
    /// </summary>
    /// <param name="positions"></param>
    /// <returns></returns>
    public List<PositionItem> RandomPositions(List<PositionItem> positions, int count)
    {
        List<PositionItem> l_poss = new List<PositionItem>();
        // consume a position
        if (count >= positions.Count)
        {
            return positions;
        }
        // Each pick is removed from positions, so no position repeats and the caller's list
        // shrinks: 5 positions with count 2 leave 3. A count of zero or below returns an empty
        // list.
        for (; count > 0; count --) {
            int randIndex = Random.Range(0, positions.Count);
            l_poss.Add(positions[randIndex]);
            positions.RemoveAt(randIndex);
        }
        return l_poss;
    }
}
