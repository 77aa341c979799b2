using System;

namespace jalriNor.Cs {

    /// <summary>
    /// Plain lazy singleton for classes that are not scripts; T is the derived class, so Instance
    /// hands it out without casts. The first read creates it through a constructor of any access,
    /// under a lock, so a worker thread and the main thread always share one instance.
    /// </summary>
    public abstract class Singleton<T> where T : class {
        private static readonly object sLock = new object();

        protected static volatile T sInstance;

        public static T Instance {
            get {
                if (sInstance == null) {
                    lock (sLock) {
                        if (sInstance == null) {
                            sInstance = (T)Activator.CreateInstance(typeof(T), true);
                        }
                    }
                }
                return sInstance;
            }
        }

        /// <summary>
        /// Short name for Instance.
        /// </summary>
        public static T Inst {
            get {
                return Instance;
            }
        }
    }
}
