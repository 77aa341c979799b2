/*
 * Keeps a scene-wide list of GameObjects that are looked up by name. The list is reached through a
 * lazily created singleton component on an object named _GameObjectPool. Awake takes the singleton
 * slot, and OnDestroy clears the slot only if it still points here. Every lookup goes through
 * GameObjectExtensions.GetGameObject, which searches the list first and, on a miss, falls back to
 * GameObject.Find and appends the result.
 */
using UnityEngine;
using System.Collections.Generic;
using jalriNor.Unity.GameObjects;

public class GameObjectPool : MonoBehaviour
{
    private static GameObjectPool sGameObjectPool;
    public static GameObjectPool Instance
    {
        get
        {
            if (sGameObjectPool == null)
            {
                GameObject go = GameObjectExtensions.FindOrNew("_GameObjectPool");
                sGameObjectPool = go.GetComponentOrNew<GameObjectPool>();
            }
            return sGameObjectPool;
        }
    }
    public List<GameObject> gameObjects;

    void Awake()
    {
        sGameObjectPool = this;
        if (gameObjects == null)
        {
            gameObjects = new List<GameObject>();
        }
    }

    void OnDestroy()
    {
        // This guard stops a second pool that is being destroyed from clearing the live singleton.
        if (sGameObjectPool == this)
        {
            sGameObjectPool = null;
        }
    }

    public T FindComponent<T>(string name) where T : Component
    {
        GameObject go = GameObjectExtensions.GetGameObject(name, gameObjects);
        return go.GetComponentOrNew<T>();
    }

    public Component FindComponent(string name, System.Type type)
    {
        GameObject go = GameObjectExtensions.GetGameObject(name, gameObjects);
        return go.GetComponentOrNew(type);
    }

    public GameObject Find(string name)
    {
        return GameObjectExtensions.GetGameObject(name, gameObjects);
    }

    public void Add(GameObject go)
    {
        gameObjects.Add(go);
    }

    public void Remove(GameObject go)
    {
        gameObjects.Remove(go);
    }
}
