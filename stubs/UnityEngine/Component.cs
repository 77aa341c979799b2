// Stand-in for UnityEngine.Component, Behaviour, MonoBehaviour and ScriptableObject: plain C#
// replacement, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>A part of a GameObject; its lookups go through the object it sits on.</summary>
    public partial class Component : Object
    {
        internal GameObject mGameObject;
        internal bool mAwoken;

        public GameObject gameObject { get { return mGameObject; } }

        public Transform transform { get { return mGameObject == null ? null : mGameObject.transform; } }

        internal override string GetName() { return mGameObject == null ? base.GetName() : mGameObject.name; }

        internal override void SetName(string value)
        {
            if (mGameObject == null)
                base.SetName(value);
            else
                mGameObject.name = value;
        }

        public string tag
        {
            get { return mGameObject.tag; }
            set { mGameObject.tag = value; }
        }

        public bool CompareTag(string tag) { return mGameObject.CompareTag(tag); }

        public T GetComponent<T>() { return mGameObject.GetComponent<T>(); }

        public Component GetComponent(Type type) { return mGameObject.GetComponent(type); }

        public Component GetComponent(string type) { return mGameObject.GetComponent(type); }

        public T[] GetComponents<T>() { return mGameObject.GetComponents<T>(); }

        public Component[] GetComponents(Type type) { return mGameObject.GetComponents(type); }

        public T GetComponentInChildren<T>() { return mGameObject.GetComponentInChildren<T>(); }

        public T GetComponentInChildren<T>(bool includeInactive) { return mGameObject.GetComponentInChildren<T>(includeInactive); }

        public Component GetComponentInChildren(Type type) { return mGameObject.GetComponentInChildren(type); }

        public T[] GetComponentsInChildren<T>() { return mGameObject.GetComponentsInChildren<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive) { return mGameObject.GetComponentsInChildren<T>(includeInactive); }

        public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return mGameObject.GetComponentsInChildren(type, includeInactive); }

        public T GetComponentInParent<T>() { return mGameObject.GetComponentInParent<T>(); }

        public T[] GetComponentsInParent<T>() { return mGameObject.GetComponentsInParent<T>(); }

        public void SendMessage(string methodName) { mGameObject.SendMessage(methodName); }

        public void SendMessage(string methodName, object value) { mGameObject.SendMessage(methodName, value); }

        public void SendMessage(string methodName, object value, SendMessageOptions options) { mGameObject.SendMessage(methodName, value, options); }

        public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) { mGameObject.SendMessageUpwards(methodName, value, options); }

        public void BroadcastMessage(string methodName) { mGameObject.BroadcastMessage(methodName); }

        public void BroadcastMessage(string methodName, object parameter) { mGameObject.BroadcastMessage(methodName, parameter); }

        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options) { mGameObject.BroadcastMessage(methodName, parameter, options); }
    }

    /// <summary>A component that can be switched on and off; switching calls OnEnable/OnDisable.</summary>
    public class Behaviour : Component
    {
        [SerializeField]
        internal bool mEnabled = true;
        internal bool mEnableCalled;

        public bool enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled == value)
                    return;
                mEnabled = value;
                Engine.EnabledChanged(this);
            }
        }

        public bool isActiveAndEnabled { get { return mEnabled && mGameObject != null && mGameObject.activeInHierarchy; } }
    }

    /// <summary>
    /// The base of game scripts: the engine calls its Awake, OnEnable, Start, Update, LateUpdate,
    /// FixedUpdate, OnDisable and OnDestroy by name, and runs its coroutines.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal readonly List<Coroutine> mCoroutines = new List<Coroutine>();
        internal bool mStarted;

        /// <summary>
        /// This stub only stores the flag and starts it false, while in Unity it defaults to true
        /// and turning it off skips the GUI layout pass.
        /// </summary>
        public bool useGUILayout { get; set; }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }

        /// <summary>Starts the IEnumerator method of that name; only these stop by name.</summary>
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Engine.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null)
                m = Engine.FindMethod(GetType(), methodName, 1);
            if (m == null || !typeof(IEnumerator).IsAssignableFrom(m.ReturnType))
            {
                Debug.LogError("Coroutine '" + methodName + "' couldn't be started on " + name);
                return null;
            }
            object[] args = m.GetParameters().Length == 0 ? new object[0] : new object[] { value };
            IEnumerator routine = (IEnumerator)m.Invoke(this, args);
            return Engine.StartCoroutine(this, routine, methodName);
        }

        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine c in mCoroutines.ToArray())
                if (c.mMethodName == methodName)
                    c.Stop();
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine c in mCoroutines.ToArray())
                if (c.mRoutine == routine)
                    c.Stop();
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.Stop();
        }

        /// <summary>
        /// Invoke and InvokeRepeating run as coroutines in mCoroutines, so this also cancels
        /// pending invokes, unlike Unity, where StopAllCoroutines leaves invokes running and only
        /// CancelInvoke stops them.
        /// </summary>
        public void StopAllCoroutines()
        {
            foreach (Coroutine c in mCoroutines.ToArray())
                c.Stop();
        }

        /// <summary>Calls the method of that name after time seconds of game time.</summary>
        public void Invoke(string methodName, float time)
        {
            InvokeRepeating(methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Coroutine c = StartCoroutine(InvokeC(methodName, time, repeatRate));
            if (c != null)
                c.mInvoke = methodName;
        }

        public void CancelInvoke()
        {
            foreach (Coroutine c in mCoroutines.ToArray())
                if (c.mInvoke != null)
                    c.Stop();
        }

        public void CancelInvoke(string methodName)
        {
            foreach (Coroutine c in mCoroutines.ToArray())
                if (c.mInvoke == methodName)
                    c.Stop();
        }

        public bool IsInvoking(string methodName)
        {
            foreach (Coroutine c in mCoroutines)
                if (c.mInvoke == methodName && !c.mDone)
                    return true;
            return false;
        }

        IEnumerator InvokeC(string methodName, float time, float repeatRate)
        {
            yield return new WaitForSeconds(time);
            do
            {
                Engine.Message(this, methodName, null);
                if (repeatRate < 0f)
                    yield break;
                yield return new WaitForSeconds(repeatRate);
            } while (true);
        }

        public static void print(object message) { Debug.Log(message); }
    }

    /// <summary>A data object outside the scene.</summary>
    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject
        {
            return (T)CreateInstance(typeof(T));
        }

        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject so = (ScriptableObject)Activator.CreateInstance(type, true);
            Engine.Message(so, "Awake", null);
            Engine.Message(so, "OnEnable", null);
            return so;
        }

        public static ScriptableObject CreateInstance(string className)
        {
            Type t = Engine.FindType(className, typeof(ScriptableObject));
            return t == null ? null : CreateInstance(t);
        }
    }
}
