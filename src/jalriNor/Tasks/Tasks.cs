/*
 * Base types for tasks that are chained through Last, Next and Parent links and share values
 * through a lazily created dictionary. Get looks for a key in the task's own values, then follows
 * the Last link, then the Parent link. Set always writes to the task itself. AbsNormalTask runs
 * its work synchronously between the start and finish callbacks.
 */
using System;
using System.Collections.Generic;

namespace jalriNor.Tasks
{
    public abstract class AbsTask : ITask
    {
        protected ITask last;

        protected ITask next;

        protected ITask parent;

        protected Dictionary<string, System.Object> dict;

        public abstract void Proccess(Action<ITask> onStart, Action<ITask> onFinish);

        public virtual ITask Last
        {
            get
            {
                return last;
            }
            set
            {
                last = value;
            }
        }

        public virtual ITask Next
        {
            get
            {
                return next;
            }
            set
            {
                next = value;
            }
        }
        public virtual ITask Parent
        {
            get
            {
                return parent;
            }
            set
            {
                parent = value;
            }
        }

        /// <summary>
        /// If the task has a Last, the search returns whatever Last finds and never tries this
        /// task's Parent. Last's own search may still reach its parent. A stored value of a
        /// different type makes the cast throw.
        /// </summary>
        public T Get<T>(string key)
        {
            System.Object value = default(T);

            if (this.dict != null && this.dict.TryGetValue(key, out value))
            {
                return (T)value;
            }

            if (Last != null)
            {
                return Last.Get<T>(key);
            }

            if (Parent != null)
            {
                return Parent.Get<T>(key);
            }

            return default(T);
        }

        public void Set<T>(string key, T value)
        {
            // The dictionary is created on the first Set. Until then, Get skips straight to the
            // linked tasks.
            if (this.dict == null)
            {
                this.dict = new Dictionary<string, object>();
            }

            this.dict[key] = value;
        }
    }

    public abstract class AbsNormalTask : AbsTask
    {
        public abstract void OnProccess();

        /// <summary>
        /// Runs onStart, then OnProccess, then onFinish, all on the caller's thread. A null
        /// callback is skipped.
        /// </summary>
        public override void Proccess(Action<ITask> onStart, Action<ITask> onFinish)
        {
            if (onStart != null)
            {
                onStart(this);
            }

            OnProccess();

            if (onFinish != null)
            {
                onFinish(this);
            }
        }
    }
}
