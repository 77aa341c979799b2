/*
 * Base for components meant to exist once per type. Instance returns the registered copy, or else
 * finds or creates a GameObject named with an underscore plus the type name and gets or adds the
 * component there. Awake registers the first copy it sees and removes later duplicates.
 */
using UnityEngine;

namespace jalriNor.Unity
{
    public class SingletonScript<TInstance> : MonoBehaviour where TInstance : SingletonScript<TInstance>
    {
        protected static TInstance sInstance;
        public bool IsDontDestroy;
        public bool IsDestroyGameObject;

        public static TInstance Instance
        {
            get
            {
                if (sInstance == null)
                {
                    // For a type named Foo this looks for, or creates, an object named _Foo.
                    GameObject go = GameObject.Find("_" + typeof (TInstance).Name);
                    if (go == null)
                        go = new GameObject("_" + typeof (TInstance).Name);
                    TInstance instance = go.GetComponent<TInstance>();
                    if (instance == null)
                        instance = go.AddComponent<TInstance>();
                    sInstance = instance;
                    return instance;
                }
                return sInstance;
            }
        }

        public virtual void Awake()
        {
            // sInstance can already be this when Instance found the scene object before its own
            // Awake ran; that copy counts as the owner, not a duplicate.
            if (sInstance == null || sInstance == this)
            {
                sInstance = this as TInstance;
            }
            else
            {
                // A duplicate takes its whole GameObject with it only when IsDestroyGameObject is
                // set, and the early return keeps it from calling DontDestroyOnLoad.
                if (IsDestroyGameObject)
                    Destroy(gameObject);
                else
                    Destroy(this);
                return;
            }

            if (IsDontDestroy)
                DontDestroyOnLoad(gameObject);
        }
    }
}
