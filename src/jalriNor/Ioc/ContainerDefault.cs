/*
 * Keeps shared objects in two dictionaries: instanceDict maps an interface type to one unkeyed
 * object, and keyInstanceDict maps the type to a per-key dictionary. In every method a null or
 * empty key selects the unkeyed map, and registering a type or key again overwrites the earlier
 * entry.
 */
using System;
using System.Collections.Generic;

namespace jalriNor.Ioc
{
    public class ContainerDefault : IContainer
    {
        protected Dictionary<Type, object> instanceDict = new Dictionary<Type, object>();
        protected Dictionary<Type, Dictionary<string, object>> keyInstanceDict =
               new Dictionary<Type, Dictionary<string, object>>();

        /// <summary>
        /// A null instance is replaced by a new one from
        /// Activator.CreateInstance&lt;TInstance&gt;(), which needs a public parameterless
        /// constructor.
        /// </summary>
        public void Register<TInterface, TInstance>(TInstance instance = default(TInstance), String key = null) where TInstance : TInterface
        {
            if (instance == null)
            {
                instance = Activator.CreateInstance<TInstance>();
            }

            if (string.IsNullOrEmpty(key))
            {
                instanceDict[typeof(TInterface)] = instance;
            }
            else
            {
                GetKeyDict<TInterface>()[key] = instance;
            }
        }

        public void Unregister<TInterface>(String key = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                instanceDict.Remove(typeof(TInterface));
            }
            else
            {
                GetKeyDict<TInterface>().Remove(key);
            }
        }

        /// <summary>
        /// Indexes the dictionaries directly, so an unregistered type or key throws
        /// KeyNotFoundException instead of returning null.
        /// </summary>
        public TInterface GetInstance<TInterface>(String key = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                return (TInterface)instanceDict[typeof(TInterface)];
            }
            else
            {
                return (TInterface)GetKeyDict<TInterface>()[key];
            }
        }

        public void SetIntance<TInterface>(TInterface instance, String key = null)
        {
            if (string.IsNullOrEmpty(key))
            {
                instanceDict[typeof(TInterface)] = instance;
            }
            else
            {
                GetKeyDict<TInterface>()[key] = instance;
            }
        }

        /// <summary>
        /// Creates and stores an empty per-type dictionary on first use, so even a keyed lookup or
        /// removal leaves one behind.
        /// </summary>
        private Dictionary<String, Object> GetKeyDict<TInterface>()
        {
            Dictionary<String, Object> dict = null;
            if (!keyInstanceDict.TryGetValue(typeof(TInterface), out dict))
            {
                dict = new Dictionary<String, Object>();
                keyInstanceDict[typeof(TInterface)] = dict;
            }
            return dict;
        }
    }
}
