// Stand-in for UnityEngine.AndroidJavaObject and AndroidJavaClass: plain C# replacement, not Unity's code.
// This is an INERT stand-in of the Android bridge: there is no Java VM on this host, so no call
// reaches a Java class. On this host nothing is paid and no ad shows: calls do nothing and return
// default values. A toast (showToast) is printed in the log, where a user of the player sees it.
using System;

namespace UnityEngine
{
    /// <summary>
    /// An inert Java object: Call/CallStatic do nothing but print a toast; Call&lt;T&gt;/CallStatic&lt;T&gt;/Get&lt;T&gt;/
    /// GetStatic&lt;T&gt; return default(T), except that an AndroidJavaObject result is a new inert
    /// object, so chained calls do not throw. Set/SetStatic store nothing.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        readonly string mClassName;

        public AndroidJavaObject(string className, params object[] args)
        {
            mClassName = className ?? "";
        }

        /// <summary>The Java class name given to the constructor.</summary>
        internal string ClassName { get { return mClassName; } }

        public void Call(string methodName, params object[] args)
        {
            if (methodName == "showToast" && args.Length == 1)
                Debug.Log("Toast: " + args[0]);
        }

        public T Call<T>(string methodName, params object[] args) { return Inert<T>(methodName); }

        public void CallStatic(string methodName, params object[] args) { }

        public T CallStatic<T>(string methodName, params object[] args) { return Inert<T>(methodName); }

        public T Get<T>(string fieldName) { return Inert<T>(fieldName); }

        public void Set<T>(string fieldName, T val) { }

        public T GetStatic<T>(string fieldName) { return Inert<T>(fieldName); }

        public void SetStatic<T>(string fieldName, T val) { }

        public IntPtr GetRawObject() { return IntPtr.Zero; }

        public IntPtr GetRawClass() { return IntPtr.Zero; }

        public void Dispose() { }

        static T Inert<T>(string member)
        {
            if (typeof(T) == typeof(AndroidJavaClass))
                return (T)(object)new AndroidJavaClass(member);
            if (typeof(T) == typeof(AndroidJavaObject))
                return (T)(object)new AndroidJavaObject(member);
            return default(T);
        }

        public override string ToString() { return "AndroidJavaObject(" + mClassName + ", inert)"; }
    }

    /// <summary>An inert Java class: its static calls, like the object's calls, do nothing.</summary>
    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
