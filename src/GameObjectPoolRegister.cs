/*
 * Adds its own GameObject to the shared pool on Awake, unless isRegistered is set.
 */
using UnityEngine;

public class GameObjectPoolRegister : MonoBehaviour
{
    public bool isRegistered;

    void Awake()
    {
        if (!isRegistered)
        {
            GameObjectPool.Instance.Add(this.gameObject);
        }
    }
}
