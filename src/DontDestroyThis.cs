/*
 * Keeps one object per key alive across scene loads; any later object with the same key destroys
 * itself.
 */
using UnityEngine;
using System.Collections.Generic;

public class DontDestroyThis : MonoBehaviour 
{
    public static Dictionary<string, DontDestroyThis> caches = new Dictionary<string, DontDestroyThis>();

    public string key;
    bool isInstance = false;

	public virtual void Awake() 
	{
        DontDestroyThis dontDestroyThis = null;
        // The null check lets a new object replace a cached one that has been destroyed.
        if(caches.TryGetValue(key, out dontDestroyThis) && dontDestroyThis != null )
        {
            isInstance = false;
            DestroyObject (gameObject);
        }
        else
        {
            isInstance = true;
            caches [key] = this;
            DontDestroyOnLoad (gameObject);
        }
         
    }

    public virtual void OnDestroy()
    {
        // Only the cached owner removes the key, so a destroyed duplicate never evicts it.
        if (isInstance)
        {
            caches.Remove(key);
        }
    }
}
