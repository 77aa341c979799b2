/*
 * Pools and plays particle effects by name. Awake collects each child GameObjectRecycle pool,
 * Start warms them up one per three frames, and lookups match the name of a pool's origin object.
 * Play starts a coroutine that takes an item from the matching pool, places it and runs its
 * particles for a set time, then stops them, puts the object back under its pool and releases it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using jalriNor.Unity;

public class EffectManager : SingletonScript<EffectManager>
{
    public Transform _transform;

    public int maxEffectCount = 30;

    public int currentEffectCount = 0;

    public List<GameObjectRecycle> goRecycles;

    public override void Awake()
    {
        base.Awake();
        _transform = transform;
        // The pool list is filled only here, so pools added as children later are not found by
        // name lookups.
        goRecycles = GetComponentsInChildren<GameObjectRecycle>().ToList();
    }

    private void Start()
    {
        for (int i = 0; i < _transform.GetChildCount(); i++)
        {
            // Deactivating each child with all its descendants and then reactivating only the
            // child leaves the child on but everything below it inactive until an effect is
            // played.
            _transform.GetChild(i).gameObject.SetActiveRecursively(false);
            _transform.GetChild(i).gameObject.SetActive(true);
        }
        StartCoroutine(WarmUpC());
    }

    public IEnumerator WarmUpC()
    {
        for (int i = 0; i < goRecycles.Count; i++)
        {
            GameObjectRecycle go = goRecycles[i];
            go.WarmUp();
            // Three frames pass between pools, so the warm-up work is spread over frames instead
            // of happening in one.
            yield return null;
            yield return null;
            yield return null;
        }
        yield return null;
    }

    public void WarmUp(string effectType)
    {
        GameObjectRecycle gor = GetEffectRecycle(effectType);
        if (gor != null)
        {
            gor.WarmUp();
        }
    }

    public GameObjectRecycle GetEffectRecycle(string effectType)
    {
        string tagx = effectType.ToString();
        for (int i = 0; i < goRecycles.Count; i++)
        {
            GameObjectRecycle go = goRecycles[i];
            // Matching is exact and case-sensitive on the origin object's name; the first pool in
            // child order wins, and null comes back when none matches.
            if (go.originObj.name.Equals(tagx))
            {
                return go;
            }
        }
        return null;
    }

    public GameObjectRecycle.GoRecycleItem GetEffect(string effectType)
    {
        GameObjectRecycle gor = GetEffectRecycle(effectType);
        if (gor != null)
        {
            return gor.Retain();
        }
        return null;
    }

    public void Play(string effectType, Vector3 position, Vector3 euler, Transform parent = null, float time = 1f)
    {
        // On other system levels the call does nothing and no pool item is taken.
        if (SysInfoManager.IsSysLevelHighOrMid)
            StartCoroutine(PlayC(effectType, position, euler, parent, time));
    }

    public IEnumerator PlayC(string effectType, Vector3 position, Vector3 euler, Transform parent = null, float time = 1f)
    {
        GameObjectRecycle gor = GetEffectRecycle(effectType);
        if (gor != null)
        {
            GameObjectRecycle.GoRecycleItem item = gor.Retain();
            if (item != null && item.go != null)
            {
                item.go.transform.position = position;
                item.go.transform.eulerAngles = euler;
                if (parent != null)
                {
                    // Setting the parent this way keeps the world position and rotation set above.
                    item.go.transform.parent = parent;
                }
                item.go.SetActiveRecursively(true);

                ParticleEmitter[] peArr = item.go.GetComponentsInChildren<ParticleEmitter>();
                ParticleSystem[] psArr = item.go.GetComponentsInChildren<ParticleSystem>();

                for (int i = 0; i < peArr.Length; i++)
                {
                    ParticleEmitter pe = peArr[i];
                    if (pe != null)
                    {
                        pe.enabled = true;
                        pe.emit = true;
                    }
                }
                for (int i = 0; i < psArr.Length; i++)
                {
                    ParticleSystem ps = psArr[i];
                    if (ps != null)
                    {
                        ps.enableEmission = true;
                        ps.Play();
                    }
                }

                // WaitForSeconds counts scaled time, so a time of 1 lasts one real second only at
                // time scale 1.
                yield return new WaitForSeconds(time);

                for (int i = 0; i < peArr.Length; i++)
                {
                    ParticleEmitter pe = peArr[i];
                    if (pe != null)
                    {
                        pe.enabled = false;
                    }
                }
                for (int i = 0; i < psArr.Length; i++)
                {
                    ParticleSystem ps = psArr[i];
                    if (ps != null)
                    {
                        ps.enableEmission = false;
                        ps.Clear();
                    }
                }

                // The object goes back under its pool only when it was moved away; the Clear calls
                // above remove live particles so they do not show when the item is reused.
                if (parent != null)
                    item.go.transform.parent = gor.transform;
                item.Release();
            }
        }
    }
}
