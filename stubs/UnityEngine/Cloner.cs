// Part of the stand-in engine (Object.Instantiate's work): plain C#, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;

namespace UnityEngine
{
    /// <summary>
    /// Deep-clones a hierarchy with its components' serialized fields (public ones and
    /// [SerializeField] ones of serializable types); references to objects inside the cloned
    /// hierarchy are pointed at their clones.
    /// </summary>
    internal static class Cloner
    {
        internal static Object Instantiate(Object original, Transform parent, bool setPose, Vector3 position, Quaternion rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject go = original as GameObject;
            Component comp = original as Component;
            if (go == null && comp == null)
            {
                // Objects other than GameObjects and Components get a shallow member copy here, so
                // their lists and class-typed fields stay shared with the original, whereas Unity
                // copies their serialized data into the new object.
                Object copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
                copy.NewInstanceId();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            GameObject src = go ?? comp.gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(src, map);
            clone.name = src.name + "(Clone)";
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component from = pair.Key as Component;
                if (from != null && !(from is Transform))
                    CopyFields(from, pair.Value, map);
            }
            foreach (GameObject g in Engine.Subtree(clone))
            {
                g.mIsAsset = false;
                foreach (Component c in g.mComponents)
                    Engine.Register(c);
            }
            if (parent != null)
            {
                clone.transform.mParent = parent;
                parent.mChildren.Add(clone.transform);
            }
            else
                Engine.AddRoot(clone);
            if (setPose)
            {
                clone.transform.position = position;
                clone.transform.rotation = rotation;
            }
            Engine.Activate(clone);
            return go != null ? (Object)clone : map[comp];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(src.name, true);
            copy.mActiveSelf = src.mActiveSelf;
            copy.tag = src.tag;
            copy.layer = src.layer;
            copy.isStatic = src.isStatic;
            map[src] = copy;
            Transform st = src.transform, ct = copy.transform;
            ct.localPosition = st.localPosition;
            ct.localRotation = st.localRotation;
            ct.localScale = st.localScale;
            map[st] = ct;
            foreach (Component c in src.mComponents)
            {
                if (c is Transform || c.mDestroyed)
                    continue;
                Component cc = Engine.CreateComponent(c.GetType(), copy);
                map[c] = cc;
            }
            foreach (Transform child in st.mChildren)
            {
                if (child.mDestroyed)
                    continue;
                GameObject cchild = CloneTree(child.gameObject, map);
                cchild.transform.mParent = ct;
                ct.mChildren.Add(cchild.transform);
            }
            return copy;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object) && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f))
                        f.SetValue(to, CloneValue(f.GetValue(from), f.FieldType, map, 0));
        }

        internal static bool IsSerialized(FieldInfo f)
        {
            if (f.IsStatic || f.IsInitOnly || f.IsNotSerialized || f.IsLiteral)
                return false;
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
                return false;
            return IsSerializableType(f.FieldType);
        }

        internal static bool IsSerializableType(Type type)
        {
            if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal))
                return true;
            if (typeof(Object).IsAssignableFrom(type))
                return true;
            // An array of Lists passes here as well, because only the element type is checked, and
            // that check recurses.
            if (type.IsArray)
                return type.GetArrayRank() == 1 && IsSerializableType(type.GetElementType());
            // A List of Lists or of arrays passes here because the element check recurses, but
            // Unity does not serialize nested lists or arrays, so Unity would leave such a field
            // uncopied.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
                return IsSerializableType(type.GetGenericArguments()[0]);
            if (typeof(Delegate).IsAssignableFrom(type) || type.IsInterface || type.IsAbstract || type.IsPointer)
                return false;
            if (type.Namespace != null && type.Namespace.StartsWith("System"))
                return false;
            // Any struct outside System namespaces counts here even without [Serializable], while
            // Unity serializes a custom struct only when it carries that attribute.
            if (type.IsValueType)
                return true;
            return type.IsDefined(typeof(SerializableAttribute), false) && !type.IsGenericTypeDefinition;
        }

        static object CloneValue(object value, Type type, Dictionary<Object, Object> map, int depth)
        {
            if (value == null)
                return null;
            Object o = value as Object;
            if (o != null)
            {
                Object mapped;
                return map.TryGetValue(o, out mapped) ? mapped : o;
            }
            if (value is string || value.GetType().IsPrimitive || value.GetType().IsEnum || value.GetType().IsValueType)
                return value;
            Array array = value as Array;
            if (array != null)
            {
                Type element = array.GetType().GetElementType();
                Array copy = Array.CreateInstance(element, array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CloneValue(array.GetValue(i), element, map, depth), i);
                return copy;
            }
            IList list = value as IList;
            if (list != null)
            {
                Type element = value.GetType().GetGenericArguments()[0];
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list)
                    copy.Add(CloneValue(item, element, map, depth));
                return copy;
            }
            if (depth > 7)
                return null;
            Type vt = value.GetType();
            object obj = vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(vt, true)
                : FormatterServices.GetUninitializedObject(vt);
            for (Type t = vt; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (IsSerialized(f))
                        f.SetValue(obj, CloneValue(f.GetValue(value), f.FieldType, map, depth + 1));
            return obj;
        }
    }
}
