/*
 * Runs a demo chain of tasks from Unity's Start, and defines the sample tasks and the value store
 * that the demo uses. The chain is Task1, Task2, a parallel pair of Task1 and Task5, Task3, then
 * Task4. They are submitted together to the TaskManager singleton, which starts the first and
 * moves to each task's Next as the previous one finishes. Normal tasks store and read integers
 * under string keys, while coroutine tasks log between WaitForSeconds pauses. ValueDict keeps
 * values per type and lets a registered VO object take over a key's reads and writes.
 */
using UnityEngine;
using System.Collections;

using jalriNor.Tasks;
using jalriNor.Commands;

using jalriNor.Devs;
using jalriNor.Cs;

using System.Collections.Generic;

public class TaskTest : MonoBehaviour {
    private int a = 1;
    // Use this for initialization
    void Start () {
		// The ParallelTask counts as a single step, so Task3 starts only after both of its inner
		// tasks have reported finishing.
		Singleton<TaskManager>.Instance.Submit(
			new Task1(),
			new Task2(),
            new ParallelTask(new Task1(), new Task5()),
			new Task3(),
			new Task4()
		);
	}


    private void SetA(int value) {
        a = value;
    }

    public class TestVO : VO<int> {
        private int a = 1;

        public int Get() {
            return a;
        }

        public void Set(int value) {
            a = value;
        }
    }

    public class TestCommand : AbsCommand {
        public override void Execute (Commander commander, object obj) {
        }
    }

    /// <summary>
    /// Minimal ITask whose Proccess calls onStart and then onFinish at once, so a TaskManager chain
    /// moves to its Next within the same call.
    /// </summary>
    public class TestTask : ITask {
        protected ITask last;
        protected ITask next;
        protected ITask parent;
        private ValueDict values = new ValueDict();

		public TestTask () {
		}

		
		public void Proccess (System.Action<ITask> onStart, System.Action<ITask> onFinish) {
			if (onStart != null) {
				onStart( this );
			}
			
			if (onFinish != null) {
				onFinish ( this );
			}
		}
		
		public virtual ITask Last {
			set {
				last = value;
			}
			get {
				return last;
			}
		}
		
		public virtual ITask Next {
			set {
				next = value;
			}
			get {
				return next;
			}
		}
		
		public virtual ITask Parent {
			set {
				parent = value;
			}
			get {
				return parent;
			}
		}

        public T Get<T>(string key) {
            return values.Get<T>(key);
        }

        public void Set<T>(string key, T value) {
            values.Set(key, value);
        }
	}
    public class Task0 : AbsNormalTask {
		public override void OnProccess () {
		}
	}

	public class Task1 : AbsNormalTask {
		public override void OnProccess () {
            Logger.D("Proccess Task1:");
            // The key is the string "1", built by concatenation, and Task2 reads under that same
            // key.
            this.Set(""+1, 111);
		}
	}

	public class Task2 : AbsNormalTask {
		public override void OnProccess () {
            Logger.D("Proccess Task2:" + this.Get<int>(""+1));
            this.Set(""+2, 222);
		}
	}

    public class Task3 : AbsCoroutineTask {
		/// <summary>
		/// Logs three times one second apart, then stores 333 under key "3" after a third
		/// one-second wait, about three seconds in all.
		/// </summary>
		public override System.Collections.IEnumerator OnProccess () {
            Logger.D("Proccess Task3 1:" + this.Get<int>(""+2));
            yield return new WaitForSeconds(1.0f);
            Logger.D("Proccess Task3 2:" + this.Get<int>(""+2));
            yield return new WaitForSeconds(1.0f);
            Logger.D("Proccess Task3 3:" + this.Get<int>(""+2));
            yield return new WaitForSeconds(1.0f);
            this.Set(""+3, 333);
		}
	}

	public class Task4 : AbsCoroutineTask {
		public override System.Collections.IEnumerator OnProccess () {
            yield return new WaitForSeconds(2.0f);
            Logger.D("Proccess Task4:" + this.Get<int>(""+3));
            this.Set(""+4, 444);
		}
	}

    public class Task5 : AbsCoroutineTask {
		public override System.Collections.IEnumerator OnProccess () {
            yield return new WaitForSeconds(2.0f);
            Logger.D("Proccess Task4:" + this.Get<int>(""+1));
            this.Set(""+5, 555);
		}
	}

    /// <summary>
    /// Keeps one Dictionary&lt;string, T&gt; per value type and a separate Dictionary&lt;string,
    /// VO&lt;T&gt;&gt; per type, both created lazily and held as a non-generic IDictionary keyed by
    /// Type. Keys are scoped by type, so Set&lt;int&gt;("a") and Set&lt;float&gt;("a") do not
    /// collide.
    /// </summary>
    public class ValueDict {
        private Dictionary<System.Type, System.Collections.IDictionary> dicts = new Dictionary<System.Type, System.Collections.IDictionary>();
        private Dictionary<System.Type, System.Collections.IDictionary> voDicts = new Dictionary<System.Type, System.Collections.IDictionary>();

        public const string SCALE_ATK = "SCALE_ATK";

        /// <summary>
        /// A VO registered under the key receives the value; otherwise the plain per-type
        /// dictionary is written, overwriting any earlier entry.
        /// </summary>
        public void Set<T>(string key, T value) {
            Dictionary<string, VO<T>> voDict = GetVODict<T>();
            VO<T> vo = null;
            if (voDict.TryGetValue(key, out vo)) {
                vo.Set(value);
            } else {
                Dictionary<string, T> dict = GetDict<T>();
                dict[key] = value;
            }
        }

        /// <summary>
        /// The VO dictionary is checked first, so a VO registered after a plain Set shadows the
        /// stored value. A key found in neither dictionary throws KeyNotFoundException from the
        /// indexer.
        /// </summary>
        public T Get<T>(string key) {
            Dictionary<string, VO<T>> voDict = GetVODict<T>();
            VO<T> vo = null;
            if (voDict.TryGetValue(key, out vo)) {
                return vo.Get();
            }

            Dictionary<string, T> dict = GetDict<T>();
            return dict[key];
        }

        /// <summary>
        /// Replaces any VO already under the key, and a plain value stored earlier is then no
        /// longer reached by Get or Set.
        /// </summary>
        public void Register<T>(string key, VO<T> vo) {
            Dictionary<string, VO<T>> voDict = GetVODict<T>();
            voDict[key] = vo;
        }

        public Dictionary<string, T> GetDict<T>() {
            System.Type type = typeof (T);
            System.Collections.IDictionary dict = null;
            // The cast succeeds because each Type key is only ever given a dictionary of the
            // matching element type, on the lines below.
            if (dicts.TryGetValue(type, out dict)) {
                return dict as Dictionary<string, T>;
            }

            dict = new Dictionary<string, T>();
            dicts[type] = dict;
            return dict as Dictionary<string, T>;
        }

        public Dictionary<string, VO<T>> GetVODict<T>() {
            System.Type type = typeof (T);
            System.Collections.IDictionary dict = null;
            if (voDicts.TryGetValue(type, out dict)) {
                return dict as Dictionary<string, VO<T>>;
            }

            dict = new Dictionary<string, VO<T>>();
            voDicts[type] = dict;
            return dict as Dictionary<string, VO<T>>;
        }
    }

    /// <summary>
    /// Get/Set contract through which ValueDict hands a key's value to an outside object, as TestVO
    /// does with its own field.
    /// </summary>
    public interface VO<T> {
        T Get();
        void Set(T value);
    }
}
