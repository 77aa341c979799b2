// Part of the stand-in engine (no Unity counterpart): the scene registry, the lifecycle of
// components, the frame loop and scene loads that the host (the player, a test) drives.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Runs the stand-in world. The host calls Frame() (or Run) to advance it; each frame runs
    /// Start, FixedUpdate, Update, coroutines, LateUpdate, end-of-frame coroutines and then the
    /// pending Destroy calls, in that order.
    /// </summary>
    public static class Engine
    {
        /// <summary>Real seconds that one frame stands for.</summary>
        public static float FrameStep = 1f / 30f;

        /// <summary>The scene names in build order (Application.loadedLevel reads the index).</summary>
        public static readonly List<string> SceneNames = new List<string>();

        /// <summary>Builds the root objects of a scene that is being loaded; set by the host.</summary>
        public static Action<string> SceneBuilder;

        static readonly List<GameObject> sRoots = new List<GameObject>();
        static readonly List<MonoBehaviour> sBehaviours = new List<MonoBehaviour>();
        static readonly List<KeyValuePair<float, Object>> sDestroyQueue = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<string, MethodInfo> sMethods = new Dictionary<string, MethodInfo>();
        static readonly Dictionary<string, Type> sTypes = new Dictionary<string, Type>();
        static string sLoadedLevel = "";
        static string sPendingLevel;
        static bool sPendingAdditive;
        static AsyncOperation sPendingOp;

        internal static string LoadedLevelName { get { return sLoadedLevel; } }

        internal static bool IsLoadingLevel { get { return sPendingOp != null; } }

        internal static int LevelIndex(string name) { return SceneNames.IndexOf(name); }

        internal static void AddRoot(GameObject go)
        {
            if (!sRoots.Contains(go))
                sRoots.Add(go);
        }

        internal static void RemoveRoot(GameObject go) { sRoots.Remove(go); }

        /// <summary>The scene's root objects, a snapshot.</summary>
        public static GameObject[] Roots()
        {
            sRoots.RemoveAll(g => g.mDestroyed);
            return sRoots.ToArray();
        }

        /// <summary>The object and all its descendants, depth first.</summary>
        public static List<GameObject> Subtree(GameObject go)
        {
            List<GameObject> all = new List<GameObject>();
            Collect(go.transform, all);
            return all;
        }

        static void Collect(Transform t, List<GameObject> all)
        {
            all.Add(t.gameObject);
            foreach (Transform child in t.mChildren.ToArray())
                Collect(child, all);
        }

        static bool IsAssetTree(GameObject go) { return go.transform.root.gameObject.mIsAsset; }

        internal static Component CreateComponent(Type type, GameObject go)
        {
            if (type == typeof(Transform))
                return go.transform;
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
                throw new ArgumentException("Not a component type: " + type);
            Component c = (Component)Activator.CreateInstance(type, true);
            c.mGameObject = go;
            go.mComponents.Add(c);
            if (!IsAssetTree(go))
                Register(c);
            return c;
        }

        internal static void Register(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
                sBehaviours.Add(mb);
        }

        /// <summary>Awake once, then OnEnable if the component is enabled on an active object.</summary>
        internal static void Wake(Component c)
        {
            if (c.mDestroyed)
                return;
            if (!c.mAwoken)
            {
                c.mAwoken = true;
                Call(c, "Awake");
            }
            Behaviour b = c as Behaviour;
            if (b != null && !b.mDestroyed && b.mEnabled && !b.mEnableCalled && b.gameObject.activeInHierarchy)
            {
                b.mEnableCalled = true;
                Call(b, "OnEnable");
            }
        }

        static void Sleep(Component c)
        {
            Behaviour b = c as Behaviour;
            if (b != null && b.mEnableCalled)
            {
                b.mEnableCalled = false;
                Call(b, "OnDisable");
            }
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
                mb.StopAllCoroutines();
        }

        /// <summary>
        /// Applies a change that may switch objects of the subtree on or off, then runs
        /// Awake/OnEnable on those switched on and OnDisable on those switched off.
        /// </summary>
        internal static void ChangeActive(GameObject go, Action mutate)
        {
            List<GameObject> all = Subtree(go);
            bool[] before = new bool[all.Count];
            for (int i = 0; i < all.Count; i++)
                before[i] = all[i].activeInHierarchy;
            mutate();
            for (int i = 0; i < all.Count; i++)
            {
                GameObject g = all[i];
                bool now = g.activeInHierarchy;
                if (now == before[i] || g.mDestroyed)
                    continue;
                foreach (Component c in g.mComponents.ToArray())
                {
                    if (now)
                    {
                        if (g.activeInHierarchy)
                            Wake(c);
                    }
                    else
                        Sleep(c);
                }
            }
        }

        /// <summary>Wakes the components of a newly made live tree, parents first.</summary>
        internal static void Activate(GameObject root)
        {
            foreach (GameObject g in Subtree(root))
                if (g.activeInHierarchy)
                    foreach (Component c in g.mComponents.ToArray())
                        if (g.activeInHierarchy)
                            Wake(c);
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (b.mGameObject == null || !b.mGameObject.activeInHierarchy)
                return;
            if (b.mEnabled)
                Wake(b);
            else if (b.mEnableCalled)
            {
                b.mEnableCalled = false;
                Call(b, "OnDisable");
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (routine == null)
                return null;
            if (owner.mDestroyed || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine c = new Coroutine(owner, routine, methodName);
            owner.mCoroutines.Add(c);
            c.Step(false);
            return c;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            sDestroyQueue.Add(new KeyValuePair<float, Object>(Time.time + delay, obj));
        }

        internal static void DestroyNow(Object obj)
        {
            if (ReferenceEquals(obj, null) || obj.mDestroyed)
                return;
            GameObject go = obj as GameObject;
            Component comp = obj as Component;
            if (go != null)
            {
                List<GameObject> all = Subtree(go);
                foreach (GameObject g in all)
                    if (g.activeInHierarchy)
                        foreach (Component c in g.mComponents.ToArray())
                            Sleep(c);
                foreach (GameObject g in all)
                    foreach (Component c in g.mComponents.ToArray())
                        if (c.mAwoken)
                            Call(c, "OnDestroy");
                if (go.transform.mParent != null)
                    go.transform.mParent.mChildren.Remove(go.transform);
                sRoots.Remove(go);
                foreach (GameObject g in all)
                {
                    foreach (Component c in g.mComponents)
                        Unregister(c);
                    g.mDestroyed = true;
                }
            }
            else if (comp != null)
            {
                if (comp is Transform)
                {
                    DestroyNow(comp.gameObject);
                    return;
                }
                if (comp.gameObject.activeInHierarchy)
                    Sleep(comp);
                if (comp.mAwoken)
                    Call(comp, "OnDestroy");
                comp.gameObject.mComponents.Remove(comp);
                Unregister(comp);
            }
            else
                obj.mDestroyed = true;
        }

        static void Unregister(Component c)
        {
            c.mDestroyed = true;
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null)
            {
                mb.StopAllCoroutines();
                sBehaviours.Remove(mb);
            }
        }

        internal static AsyncOperation LoadLevel(string name, bool additive = false)
        {
            sPendingLevel = name;
            sPendingAdditive = additive;
            sPendingOp = new AsyncOperation();
            return sPendingOp;
        }

        /// <summary>
        /// Finishes a requested scene load: every object not marked DontDestroyOnLoad goes, then
        /// the host builds the new scene's root objects.
        /// </summary>
        static void ProcessSceneLoad()
        {
            if (sPendingOp == null)
                return;
            string name = sPendingLevel;
            AsyncOperation op = sPendingOp;
            sPendingOp = null;
            if (!sPendingAdditive)
                foreach (GameObject root in Roots())
                    if (!root.mDontDestroy)
                        DestroyNow(root);
            sLoadedLevel = name;
            Time.sLevelLoadTime = Time.sTime;
            if (SceneBuilder != null)
                SceneBuilder(name);
            AssetBundle.BuildScene(name);
            op.Finish();
        }

        /// <summary>Sets the loaded scene's name without building anything (a host's first scene).</summary>
        public static void SetLoadedLevel(string name) { sLoadedLevel = name; }

        /// <summary>Runs one frame.</summary>
        public static void Frame()
        {
            Time.sFrameCount++;
            float step = FrameStep;
            Time.sUnscaledDeltaTime = step;
            Time.sUnscaledTime += step;
            Time.sDeltaTime = step * Time.timeScale;
            Time.sTime += Time.sDeltaTime;
            ProcessSceneLoad();
            ProcessDestroys();
            while (Time.sFixedTime + Time.fixedDeltaTime <= Time.sTime)
            {
                Time.sFixedTime += Time.fixedDeltaTime;
                ForEachRunning(mb => Call(mb, "FixedUpdate"));
            }
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
            {
                if (!mb.mDestroyed && !mb.mStarted && mb.isActiveAndEnabled && mb.mAwoken)
                {
                    mb.mStarted = true;
                    object result = Call(mb, "Start");
                    IEnumerator routine = result as IEnumerator;
                    if (routine != null)
                        mb.StartCoroutine(routine);
                }
            }
            ForEachRunning(mb => Call(mb, "Update"));
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
                foreach (Coroutine c in mb.mCoroutines.ToArray())
                    if (!mb.mDestroyed && c.mLastFrame != Time.sFrameCount)
                        c.Step(false);
            ForEachRunning(mb => Call(mb, "LateUpdate"));
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
                foreach (Coroutine c in mb.mCoroutines.ToArray())
                    if (!mb.mDestroyed && c.mEndOfFrame)
                        c.Step(true);
            ProcessDestroys();
        }

        /// <summary>
        /// Carries out the Destroy calls that are due; also right after a scene's objects woke, so
        /// that one removed in its Awake never starts, as in Unity.
        /// </summary>
        static void ProcessDestroys()
        {
            List<KeyValuePair<float, Object>> due = sDestroyQueue.FindAll(e => e.Key <= Time.sTime);
            sDestroyQueue.RemoveAll(e => e.Key <= Time.sTime);
            foreach (KeyValuePair<float, Object> e in due)
                DestroyNow(e.Value);
        }

        static void ForEachRunning(Action<MonoBehaviour> action)
        {
            foreach (MonoBehaviour mb in sBehaviours.ToArray())
                if (!mb.mDestroyed && mb.mStarted && mb.isActiveAndEnabled)
                    action(mb);
        }

        /// <summary>Runs frames until this many real seconds (unscaled) have passed.</summary>
        public static void Run(float seconds)
        {
            float end = Time.sUnscaledTime + seconds - FrameStep * 0.5f;
            do
                Frame();
            while (Time.sUnscaledTime < end && !Application.quitRequested);
        }

        /// <summary>Runs frames until the condition holds or maxSeconds have passed; true if it holds.</summary>
        public static bool RunUntil(Func<bool> condition, float maxSeconds)
        {
            float end = Time.sUnscaledTime + maxSeconds;
            while (!condition())
            {
                if (Time.sUnscaledTime >= end)
                    return false;
                Frame();
            }
            return true;
        }

        /// <summary>Destroys every object and restarts the clocks: a fresh world, for tests.</summary>
        public static void Reset()
        {
            foreach (GameObject root in Roots())
                DestroyNow(root);
            sRoots.Clear();
            sBehaviours.Clear();
            sDestroyQueue.Clear();
            sPendingOp = null;
            sLoadedLevel = "";
            Time.sTime = Time.sUnscaledTime = Time.sFixedTime = Time.sLevelLoadTime = 0f;
            Time.sFrameCount = 0;
            Time.timeScale = 1f;
            Application.ResetQuit();
        }

        static object Call(object target, string method)
        {
            MethodInfo m = FindMethod(target.GetType(), method, 0);
            return m == null ? null : Invoke(m, target, new object[0]);
        }

        static object Invoke(MethodInfo m, object target, object[] args)
        {
            try
            {
                return m.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            return null;
        }

        /// <summary>
        /// Calls the method of that name on the target, with the value if it takes one parameter;
        /// true if the target has such a method.
        /// </summary>
        internal static bool Message(object target, string method, object value)
        {
            if (target == null || ((Object)target).mDestroyed)
                return false;
            MethodInfo m = FindMethod(target.GetType(), method, 1);
            if (m != null && (value != null || !m.GetParameters()[0].ParameterType.IsValueType))
            {
                Invoke(m, target, new[] { value });
                return true;
            }
            m = FindMethod(target.GetType(), method, 0);
            if (m == null)
                return false;
            Invoke(m, target, new object[0]);
            return true;
        }

        /// <summary>An instance method of that name and arity, public or not, most derived first.</summary>
        internal static MethodInfo FindMethod(Type type, string name, int parameters)
        {
            string key = type.AssemblyQualifiedName + ":" + name + ":" + parameters;
            MethodInfo found;
            lock (sMethods)
                if (sMethods.TryGetValue(key, out found))
                    return found;
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && m.GetParameters().Length == parameters && !m.IsGenericMethodDefinition)
                    {
                        found = m;
                        break;
                    }
                if (found != null)
                    break;
            }
            lock (sMethods)
                sMethods[key] = found;
            return found;
        }

        internal static Type FindComponentType(string name) { return FindType(name, typeof(Component)); }

        /// <summary>A loaded type of that simple or full name deriving from the base type.</summary>
        public static Type FindType(string name, Type baseType)
        {
            string key = baseType.FullName + ":" + name;
            Type found;
            lock (sTypes)
                if (sTypes.TryGetValue(key, out found))
                    return found;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try
                {
                    types = a.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = Array.FindAll(e.Types, t => t != null);
                }
                foreach (Type t in types)
                    if ((t.Name == name || t.FullName == name) && baseType.IsAssignableFrom(t) && !t.IsGenericTypeDefinition)
                    {
                        found = t;
                        break;
                    }
                if (found != null)
                    break;
            }
            if (found != null)
                lock (sTypes)
                    sTypes[key] = found;
            return found;
        }
    }
}
