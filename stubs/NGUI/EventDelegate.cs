// Stand-in for NGUI's EventDelegate: plain C# replacement, not NGUI's code.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// A callback kept in a list (UITweener.onFinished, UIProgressBar.onChange, UIButton.onClick):
/// either a delegate set in code or a target and a method name, which Instantiate copies. A
/// method the target lacks is looked for on the other scripts of the target's object.
/// </summary>
[Serializable]
public class EventDelegate
{
    /// <summary>The callback's shape: no arguments.</summary>
    public delegate void Callback();

    [SerializeField]
    MonoBehaviour mTarget;
    [SerializeField]
    string mMethodName;

    /// <summary>Removed from its list after it has run once.</summary>
    public bool oneShot = false;

    [NonSerialized]
    Callback mCachedCallback;

    public EventDelegate() { }

    public EventDelegate(Callback call) { Set(call); }

    public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }

    public MonoBehaviour target
    {
        get { return mTarget; }
        set
        {
            mTarget = value;
            mCachedCallback = null;
        }
    }

    public string methodName
    {
        get { return mMethodName; }
        set
        {
            mMethodName = value;
            mCachedCallback = null;
        }
    }

    /// <summary>There is something to call.</summary>
    public bool isValid
    {
        get { return mCachedCallback != null || (mTarget != null && !string.IsNullOrEmpty(mMethodName)); }
    }

    /// <summary>Valid and, for a target, on an enabled component.</summary>
    public bool isEnabled
    {
        get
        {
            if (mCachedCallback != null)
                return true;
            return mTarget != null && mTarget.enabled && !string.IsNullOrEmpty(mMethodName);
        }
    }

    public void Set(Callback call)
    {
        Clear();
        mCachedCallback = call;
        if (call != null)
        {
            MonoBehaviour mb = call.Target as MonoBehaviour;
            if (mb != null)
            {
                mTarget = mb;
                mMethodName = call.Method.Name;
            }
        }
    }

    public void Set(MonoBehaviour target, string methodName)
    {
        Clear();
        mTarget = target;
        mMethodName = methodName;
    }

    public void Clear()
    {
        mTarget = null;
        mMethodName = null;
        mCachedCallback = null;
    }

    /// <summary>Calls the callback; false if there was nothing to call.</summary>
    public bool Execute()
    {
        if (mCachedCallback != null)
        {
            mCachedCallback();
            return true;
        }
        if (mTarget == null || string.IsNullOrEmpty(mMethodName))
            return false;
        // The target first, then the other scripts of its object: a prefab's reference "@path"
        // names an object, so its first script stands for the one that has the method.
        if (Invoke(mTarget))
            return true;
        foreach (MonoBehaviour mb in mTarget.GetComponents<MonoBehaviour>())
            if (mb != mTarget && Invoke(mb))
                return true;
        Debug.LogError("EventDelegate: no method " + mMethodName + "() on " + mTarget.name);
        return false;
    }

    bool Invoke(MonoBehaviour target)
    {
        const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        for (Type t = target.GetType(); t != null && t != typeof(object); t = t.BaseType)
        {
            MethodInfo m = t.GetMethod(mMethodName, flags, null, Type.EmptyTypes, null);
            if (m != null)
            {
                m.Invoke(target, null);
                return true;
            }
        }
        return false;
    }

    public override string ToString()
    {
        if (mTarget != null)
            return mTarget.GetType().Name + "/" + mMethodName;
        return mCachedCallback != null ? "[delegate]" : "[none]";
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return !isValid;
        Callback cb = obj as Callback;
        if (cb != null)
        {
            if (mCachedCallback != null)
                return mCachedCallback.Equals(cb);
            return mTarget == (cb.Target as MonoBehaviour) && mMethodName == cb.Method.Name;
        }
        EventDelegate del = obj as EventDelegate;
        if (del != null)
        {
            if (ReferenceEquals(del, this))
                return true;
            if (mCachedCallback != null || del.mCachedCallback != null)
                return mCachedCallback != null && mCachedCallback.Equals(del.mCachedCallback);
            return mTarget == del.mTarget && mMethodName == del.mMethodName;
        }
        return false;
    }

    public override int GetHashCode() { return mMethodName == null ? 0 : mMethodName.GetHashCode(); }

    /// <summary>Runs every delegate of the list in order, dropping the one-shot ones that ran.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        for (int i = 0; i < list.Count;)
        {
            EventDelegate del = list[i];
            if (del == null)
            {
                i++;
                continue;
            }
            del.Execute();
            if (i >= list.Count || list[i] != del)
                continue;
            if (del.oneShot)
                list.RemoveAt(i);
            else
                i++;
        }
    }

    public static bool IsValid(List<EventDelegate> list)
    {
        if (list != null)
            foreach (EventDelegate del in list)
                if (del != null && del.isValid)
                    return true;
        return false;
    }

    /// <summary>Makes the callback the only one of the list.</summary>
    public static EventDelegate Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return null;
        EventDelegate del = new EventDelegate(callback);
        list.Clear();
        list.Add(del);
        return del;
    }

    public static void Set(List<EventDelegate> list, EventDelegate del)
    {
        if (list == null)
            return;
        list.Clear();
        list.Add(del);
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback) { return Add(list, callback, false); }

    /// <summary>Adds the callback unless the list has it already.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
            return null;
        foreach (EventDelegate existing in list)
            if (existing != null && existing.Equals(callback))
                return existing;
        EventDelegate del = new EventDelegate(callback);
        del.oneShot = oneShot;
        list.Add(del);
        return del;
    }

    public static void Add(List<EventDelegate> list, EventDelegate ev) { Add(list, ev, ev != null && ev.oneShot); }

    public static void Add(List<EventDelegate> list, EventDelegate ev, bool oneShot)
    {
        if (list == null || ev == null)
            return;
        foreach (EventDelegate existing in list)
            if (existing != null && existing.Equals(ev))
                return;
        EventDelegate copy = new EventDelegate();
        copy.mTarget = ev.mTarget;
        copy.mMethodName = ev.mMethodName;
        copy.mCachedCallback = ev.mCachedCallback;
        copy.oneShot = oneShot;
        list.Add(copy);
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Equals(callback))
            {
                list.RemoveAt(i);
                return true;
            }
        return false;
    }

    public static bool Remove(List<EventDelegate> list, EventDelegate ev)
    {
        if (list == null)
            return false;
        for (int i = 0; i < list.Count; i++)
            if (list[i] != null && list[i].Equals(ev))
            {
                list.RemoveAt(i);
                return true;
            }
        return false;
    }
}
