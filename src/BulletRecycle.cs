/*
 * Keeps a single BulletRecycle component as the shared bullet recycler. The first read of Instance
 * finds or creates a GameObject named "_" plus the type name and makes sure the component is on
 * it. Awake lets the first instance claim the static slot and removes any later one.
 */
using UnityEngine;

/// <summary>
/// 统一管理子弹回收
/// </summary>
public class BulletRecycle : CompRecycle<Bullet>
{
    protected static BulletRecycle sInstance;
    public bool IsDontDestroy = false;
    public bool IsDestroyGameObject = false;

    public static BulletRecycle Instance
    {
        get
        {
            if (sInstance == null)
            {
                string l_goName = "_" + typeof(BulletRecycle).Name;
                GameObject l_manager = GameObject.Find(l_goName);
                if (l_manager == null)
                {
                    l_manager = new GameObject(l_goName);
                }
                BulletRecycle l_br = l_manager.GetComponent<BulletRecycle>();
                if (l_br == null)
                {
                    // AddComponent runs Awake at once, and Awake already stores this component in
                    // sInstance while that is null. The assignment below stores the same component
                    // again.
                    l_br = l_manager.AddComponent<BulletRecycle>();
                }
                sInstance = l_br;
                return l_br;
            }
            else
            {
                return sInstance;
            }
        }
    }

    public override void Awake()
    {
        // A duplicate removes either its whole GameObject or only this component. Destroy is
        // deferred to the end of the frame, so the rest of Awake still runs for the duplicate.
        if (sInstance == null || sInstance == this)
        {
            sInstance = this;
        }
        else
        {
            if (IsDestroyGameObject)
            {
                Destroy(gameObject);
            }
            else
            {
                Destroy(this);
            }
        }

        if (IsDontDestroy)
        {
            DontDestroyOnLoad(gameObject);//<-此处可能出现很多问题，因此需要小心物体引用
        }

        base.Awake();
    }
}
