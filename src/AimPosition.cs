/*
 * Spawned static item holding aim rotation limits and a default local rotation, each field tagged
 * with SpawnInfo's More attribute.
 */
using MoreAttribute = SpawnInfo.MoreAttribute;
using UnityEngine;

/// <summary>
/// 瞄准位置数据
/// </summary>
public class AimPosition : AbsSpawnStaticItem
{
    [More()]
    public Vector2 xRotationLimit = new Vector2(-30, 30);
    [More()]
    public Vector2 yRotationLimit = new Vector2(-60, 60);
    [More()]
    public Vector3 defaultLocalEulers = new Vector3(0, 0, 0);
}
