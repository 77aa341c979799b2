/*
 * Moves objects from exporters to importers through one IoC container (a ContainerDefault).
 * AddExporter puts an object's exports in the container: the object itself under its own type,
 * keyed by its name (for a GameObject, every object of its hierarchy as GameObject and each of
 * their components, keyed by the object's name), and the members its scripts mark [Export]: a
 * field by its declared type, a method without parameters by its return type, a marked class as
 * itself, under the attribute's key or unkeyed; ExportGo exports the member's GameObject, keyed
 * by its name unless a key is given. Inject fills the fields and one-parameter methods marked
 * [Import] from the container, by the member's type and the attribute's key; ImportGo takes the
 * GameObject exported under GoName and ImportComp its compType component. Before a class is first
 * injected, its ExportPre attributes are loaded. An unkeyed import of a plain class that nobody
 * exported is registered as a new instance, so all such importers share one service. Put into a
 * scene, an Injector does both for every object there when it starts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using jalriNor.Cs;
using jalriNor.Ioc.Injectors.Exports;
using jalriNor.Ioc.Injectors.Imports;

namespace jalriNor.Ioc.Injectors
{
    public class Injector : MonoBehaviour
    {
        private const BindingFlags MEMBER_FLAGS = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        private static readonly IContainer sContainer = new ContainerDefault();

        private static readonly MethodInfo sRegister = typeof(IContainer).GetMethod("Register");
        private static readonly MethodInfo sGetInstance = typeof(IContainer).GetMethod("GetInstance");
        private static readonly MethodInfo sSetIntance = typeof(IContainer).GetMethod("SetIntance");

        /// <summary>
        /// Classes whose ExportPre attributes have already been loaded.
        /// </summary>
        private static readonly HashSet<Type> sPreloadedTypes = new HashSet<Type>();

        /// <summary>
        /// Exports every object of the scene, then fills the imports of their scripts.
        /// </summary>
        private void Start()
        {
            List<GameObject> roots = new List<GameObject>();
            foreach (UnityEngine.Object obj in FindObjectsOfType(typeof(GameObject)))
            {
                GameObject go = (GameObject)obj;
                if (go.transform.parent == null)
                {
                    roots.Add(go);
                }
            }
            roots.ForEach(AddExporter);
            roots.ForEach(Inject);
        }

        /// <summary>
        /// Exports the object and what it carries; an object exported again under the same type
        /// and key replaces the earlier one.
        /// </summary>
        public static void AddExporter(UnityEngine.Object obj)
        {
            if (obj == null)
            {
                return;
            }

            GameObject go = obj as GameObject;
            if (go == null)
            {
                Export(obj.GetType(), obj, obj.name);
                ExportMembers(obj);
                return;
            }

            foreach (Transform trans in go.GetComponentsInChildren<Transform>(true))
            {
                GameObject child = trans.gameObject;
                Export(typeof(GameObject), child, child.name);
                foreach (Component comp in child.GetComponents<Component>())
                {
                    Export(comp.GetType(), comp, child.name);
                    if (comp is MonoBehaviour)
                    {
                        ExportMembers(comp);
                    }
                }
            }
        }

        /// <summary>
        /// Fills the imports of the target, or of every script in a GameObject's hierarchy. An
        /// import with nothing exported for it keeps its value and logs a warning.
        /// </summary>
        public static void Inject(object target)
        {
            GameObject go = target as GameObject;
            if (go != null)
            {
                foreach (MonoBehaviour script in go.GetComponentsInChildren<MonoBehaviour>(true))
                {
                    Inject(script);
                }
                return;
            }

            if (target == null)
            {
                return;
            }

            Type targetType = target.GetType();
            Preload(targetType);

            for (Type type = targetType; IsOwnType(type); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(MEMBER_FLAGS))
                {
                    ImportAttribute import = ClassHelper.GetAttribute<ImportAttribute>(field);
                    if (import != null)
                    {
                        object value = Import(import, field.FieldType, targetType.Name + "." + field.Name);
                        if (value != null)
                        {
                            field.SetValue(target, value);
                        }
                    }
                }

                foreach (MethodInfo method in type.GetMethods(MEMBER_FLAGS))
                {
                    ImportAttribute import = ClassHelper.GetAttribute<ImportAttribute>(method);
                    ParameterInfo[] parameters = method.GetParameters();
                    if (import != null && parameters.Length == 1)
                    {
                        object value = Import(import, parameters[0].ParameterType, targetType.Name + "." + method.Name);
                        if (value != null)
                        {
                            method.Invoke(target, new object[] { value });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the ExportPre attributes of a class once, the first time it is injected.
        /// </summary>
        private static void Preload(Type type)
        {
            if (!sPreloadedTypes.Add(type))
            {
                return;
            }

            foreach (ExportPreAttribute pre in type.GetCustomAttributes(typeof(ExportPreAttribute), true))
            {
                pre.Load(type);
            }
        }

        private static void ExportMembers(object exporter)
        {
            Type exporterType = exporter.GetType();
            // A class may carry ExportPre attributes beside its own Export; those are for Preload.
            foreach (ExportAttribute classExport in exporterType.GetCustomAttributes(typeof(ExportAttribute), true))
            {
                if (!(classExport is ExportPreAttribute))
                {
                    ExportValue(classExport, exporterType, exporter);
                }
            }

            for (Type type = exporterType; IsOwnType(type); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(MEMBER_FLAGS))
                {
                    ExportAttribute export = ClassHelper.GetAttribute<ExportAttribute>(field);
                    if (export != null)
                    {
                        ExportValue(export, field.FieldType, field.GetValue(exporter));
                    }
                }

                foreach (MethodInfo method in type.GetMethods(MEMBER_FLAGS))
                {
                    ExportAttribute export = ClassHelper.GetAttribute<ExportAttribute>(method);
                    if (export != null && method.GetParameters().Length == 0 && method.ReturnType != typeof(void))
                    {
                        ExportValue(export, method.ReturnType, method.Invoke(exporter, null));
                    }
                }
            }
        }

        private static void ExportValue(ExportAttribute export, Type type, object value)
        {
            if (IsNull(value))
            {
                return;
            }

            if (export is ExportGoAttribute)
            {
                GameObject go = value is Component ? ((Component)value).gameObject : value as GameObject;
                if (go != null)
                {
                    Export(typeof(GameObject), go, export.HasKey ? export.Key : go.name);
                }
                return;
            }

            Export(type, value, export.HasKey ? export.Key : null);
        }

        private static void Export(Type type, object value, string key)
        {
            sSetIntance.MakeGenericMethod(type).Invoke(sContainer, new object[] { value, key });
        }

        private static object Import(ImportAttribute import, Type type, string memberName)
        {
            ImportGoAttribute importGo = import as ImportGoAttribute;
            string key = importGo != null && !string.IsNullOrEmpty(importGo.GoName) ? importGo.GoName : import.Key;
            object value = null;

            if (importGo != null)
            {
                // The GameObject is found by name, then the wanted component is taken from it.
                GameObject go = Get(typeof(GameObject), key) as GameObject;
                ImportCompAttribute importComp = import as ImportCompAttribute;
                Type compType = importComp != null && importComp.compType != null ? importComp.compType : type;
                if (go != null)
                {
                    value = compType == typeof(GameObject) ? (object)go : go.GetComponent(compType);
                }
            }
            else
            {
                value = Get(type, key);
                if (value == null && string.IsNullOrEmpty(key) && IsService(type))
                {
                    // A null instance makes the container create one.
                    sRegister.MakeGenericMethod(type, type).Invoke(sContainer, new object[] { null, null });
                    value = Get(type, null);
                }
            }

            if (IsNull(value))
            {
                Debug.LogWarning("Injector: nothing exported as " + type.Name + (string.IsNullOrEmpty(key) ? "" : " \"" + key + "\"") + " for " + memberName);
                return null;
            }
            return value;
        }

        /// <summary>
        /// The container throws for an unknown type or key; that counts as nothing exported.
        /// </summary>
        private static object Get(Type type, string key)
        {
            try
            {
                return sGetInstance.MakeGenericMethod(type).Invoke(sContainer, new object[] { key });
            }
            catch (TargetInvocationException e)
            {
                if (e.InnerException is KeyNotFoundException)
                {
                    return null;
                }
                throw;
            }
        }

        /// <summary>
        /// A concrete class with a parameterless constructor that is not an engine object.
        /// </summary>
        private static bool IsService(Type type)
        {
            return type.IsClass && !type.IsAbstract && !typeof(UnityEngine.Object).IsAssignableFrom(type)
                && type.GetConstructor(Type.EmptyTypes) != null;
        }

        /// <summary>
        /// Members are read from the game's classes only, not from the engine's base classes.
        /// </summary>
        private static bool IsOwnType(Type type)
        {
            return type != null && type != typeof(object) && type.Namespace != typeof(UnityEngine.Object).Namespace;
        }

        /// <summary>
        /// Destroyed engine objects count as null, as in Unity.
        /// </summary>
        private static bool IsNull(object value)
        {
            UnityEngine.Object obj = value as UnityEngine.Object;
            return value == null || (!ReferenceEquals(obj, null) && obj == null);
        }
    }
}
