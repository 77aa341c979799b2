// Stand-in for UnityEngine.AndroidJavaObject and AndroidJavaClass: plain C# replacement, not Unity's code.
// This is an INERT stand-in of the Android bridge: there is no Java VM on this host, so no call
// reaches a Java class. On this host nothing is paid and no ad shows: calls do nothing and return
// default values. A toast (showToast) is printed in the log, where a user of the player sees it, and
// so is each call to the billing bridge, which answers unpaid. Static fields keep what is set.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An inert Java object: Call/CallStatic do nothing but print a toast or a billing call; Call&lt;T&gt;/CallStatic&lt;T&gt;/Get&lt;T&gt;
    /// return default(T), except that an AndroidJavaObject result is a new inert object, so chained
    /// calls do not throw. SetStatic keeps the value for GetStatic of that class; Set stores nothing.
    /// </summary>
    public class AndroidJavaObject : IDisposable
    {
        /// <summary>
        /// The billing bridge's calls: the purchase helper's restore, the HMS payment and the
        /// activity's purchase.
        /// </summary>
        static readonly string[] sBillingCalls = { "addPurchase", "payNew", "purchase" };

        static readonly Dictionary<string, object> sStatics = new Dictionary<string, object>();

        /// <summary>
        /// The store behind the billing calls (bridge, method, arguments). Unset, as in every run of
        /// the game, nothing is paid. Only a test sets it, to play the platform's part.
        /// </summary>
        public static Action<AndroidJavaObject, string, object[]> Store;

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
            else
                Bill(methodName, args);
        }

        public T Call<T>(string methodName, params object[] args) { return Inert<T>(methodName); }

        public void CallStatic(string methodName, params object[] args) { Bill(methodName, args); }

        void Bill(string methodName, object[] args)
        {
            if (Array.IndexOf(sBillingCalls, methodName) < 0)
                return;
            if (Store != null)
                Store(this, methodName, args);
            else
                Debug.Log("Billing: " + mClassName + "." + methodName + "(" + string.Join(", ", args) + "): not paid");
        }

        public T CallStatic<T>(string methodName, params object[] args) { return Inert<T>(methodName); }

        public T Get<T>(string fieldName) { return Inert<T>(fieldName); }

        public void Set<T>(string fieldName, T val) { }

        public T GetStatic<T>(string fieldName)
        {
            object value;
            if (sStatics.TryGetValue(mClassName + "." + fieldName, out value) && value is T)
                return (T)value;
            return Inert<T>(fieldName);
        }

        public void SetStatic<T>(string fieldName, T val) { sStatics[mClassName + "." + fieldName] = val; }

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
