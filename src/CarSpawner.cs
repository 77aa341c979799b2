/*
 * Sends recycled cars out of the spawner on a loop. On high or mid level systems, Awake warms up
 * each child pool, one per frame, capping each pool at 4, and then hides every pool object. WakeUp
 * starts an endless loop that takes an object from a random pool and places it at the spawner's
 * pose. The object is then moved each frame along the spawner's rotated velocity and handed back
 * after releaseTime seconds. On lower levels the pools are never gathered and WakeUp skips
 * spawning altogether.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MoreAttribute = SpawnInfo.MoreAttribute;
using jalriNor.Sniper.Core;
using jalriNor.Unity;

public class CarSpawner : AbsSpawnItem {
    public List<GameObjectRecycle> gameObjectRecycles;

    [More]
    public float duration = 3f;

    [More]
    public float range = 0.5f;

    [More]
    public float releaseTime = 10f;

    [More]
    public Vector3 velocity = new Vector3(0, 0, 20);

    public override void Awake()
    {
        base.Awake();
        StartCoroutine(AwakeC());
    }

    public IEnumerator AwakeC()
    {
        if (SysInfoManager.IsSysLevelHighOrMid)
        {
            // The pool list is filled only here, so Retain relies on this having run.
            gameObjectRecycles = gameObject.GetComponentsInChildren<GameObjectRecycle>().ToList();
            for (int i = 0; i < gameObjectRecycles.Count; i++)
            {
                var gameObjectRecycle = gameObjectRecycles[i];
                gameObjectRecycle.max = 4;
                gameObjectRecycle.WarmUp();
                // Warming one pool per frame spreads the instantiation cost over several frames.
                yield return new WaitForEndOfFrame();
            }

            for (int i = 0; i < gameObjectRecycles.Count; i++)
            {
                var gameObjectRecycle = gameObjectRecycles[i];
                gameObjectRecycle.gameObject.SetActiveRecursively(false);
            }
        }
    }

    public override void WakeUp() {
        if (SysInfoManager.IsSysLevelHighOrMid)
        {
            base.WakeUp();
            Spawn();
        }
    }

    public void Spawn()
    {
        StartCoroutine(SpawnC());
    }

    public IEnumerator SpawnC()
    {
        while (true)
        {
            GameObjectRecycle.GoRecycleItem goRecycleItem = Retain();
            // If the chosen pool hands back nothing, this round is skipped but the loop still
            // waits.
            if (goRecycleItem != null)
            {
                goRecycleItem.go.SetActiveRecursively(true);
                // Gives the spawned object the spawner's layer, which a pool object may not share.
                UnityHelper.SetLayer(goRecycleItem.go.transform, gameObject.layer);
                goRecycleItem.go.transform.position = transform.position;
                goRecycleItem.go.transform.rotation = transform.rotation;
                Move(goRecycleItem.go);
                Release(goRecycleItem, releaseTime);
            }
            // The wait is duration plus a random offset within range; with 3 and 0.5 each gap
            // falls between 2.5 and 3.5 seconds.
            yield return new WaitForSeconds(duration + UnityEngine.Random.Range(-range, range));
        }
    }

    GameObjectRecycle.GoRecycleItem Retain()
    {
        // Random.Range with int arguments excludes the upper bound, so the index runs from 0 to
        // Count minus 1.
        GameObjectRecycle gameObjectRecycle = gameObjectRecycles[UnityEngine.Random.Range(0, gameObjectRecycles.Count)];
        return gameObjectRecycle.Retain();
    }

    void Release(GameObjectRecycle.GoRecycleItem goRecycleItem, float time)
    {
        StartCoroutine(ReleaseC(goRecycleItem, time));
    }

    IEnumerator ReleaseC(GameObjectRecycle.GoRecycleItem goRecycleItem, float time)
    {
        // Waits releaseTime, 10 seconds by default, after the object is placed, then returns it to
        // its pool.
        yield return new WaitForSeconds(time);
        goRecycleItem.Release();
    }

    void Move(GameObject go)
    {
        StartCoroutine(MoveC(go));
    }

    IEnumerator MoveC(GameObject go)
    {
        Transform transTmp = transform;
        Transform tmp = go.transform;
        Vector3 pos;
        // Moves the object only while it is active, so the coroutine ends once the object has been
        // deactivated.
        while (go.active)
        {
            pos = tmp.position;
            // The velocity is turned by the spawner's current rotation; the default of 20 on z
            // moves the object 20 units a second along the spawner's forward axis.
            pos += transTmp.rotation * velocity * Time.deltaTime;
            tmp.position = pos;
            yield return null;
        }
    }
}
