/*
 * Holds the settings an operator reads: the id of the object it controls, a delay, a duration of 3
 * unless set otherwise, and a spawn item reference.
 */
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Sniper.Core;
using jalriNor.Unity;
using MoreAttribute = SpawnInfo.MoreAttribute;

public class AbsOperator:AbsSpawnItem {
    /// <summary>
    /// 控制的物体ID
    /// </summary>
    [More]
    public string targetId;

    /// <summary>
    /// 多长时间执行操作
    /// </summary>
    [More]
    public float delay;

    /// <summary>
    /// 要执行的时间
    /// </summary>
    [More]
    public float duration = 3;

    public AbsSpawnItem targetItem;

}
