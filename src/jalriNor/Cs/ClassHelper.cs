/*
 * Reflection helpers that look up an attribute, dump or read an object's instance fields, set
 * properties by name, and copy field values into a new instance. Properties can be set by a dotted
 * path through nested properties. The field and property listing methods use the Instance, Public
 * and NonPublic flags, so private members of the runtime type are included while private members
 * declared on base classes are not. The setters catch every exception and pass it to Logger.E
 * instead of throwing, so a missing property or a wrong value type shows up only in the log.
 */
using System;
using System.Reflection;
using jalriNor.Devs;

namespace jalriNor.Cs {

    /// <summary>
    /// 类操作
    /// </summary>
    public class ClassHelper {
        /// <summary>
        /// 从类中查找对应的特性  FindAttribute 
        /// </summary>
        /// <typeparam name="T">传入的实例</typeparam>
        /// <param name="memberInfo">类型的MemberInfo， 可通过GetType获得或typeof</param>
        public static T GetAttribute<T>(MemberInfo memberInfo) where T : Attribute {
            // Returns null when the member has no T attribute; Attribute.GetCustomAttribute throws
            // AmbiguousMatchException if more than one is applied.
            return Attribute.GetCustomAttribute(memberInfo, typeof(T)) as T;
        }

        /// <summary>
        /// 获取所有字段的字符串值, 使用反射转换失败则返回 empty
        /// </summary>
        /// <typeparam name="T"> 传入的类型 </typeparam>
        /// <param name="t"> 传入的类型实例 </param>
        /// <returns></returns>
        public static string ToString<T>(T t) {
            if (t == null) {
                return null;
            }
            string _ret = "[";
            string clsName = t.GetType().Name;
            // For a Foo instance whose only field a holds 1, the result is "[Foo" + "\n    a:1\n"
            // + "]".
            _ret = _ret + clsName + "\n";   /// 增加类型名称

            FieldInfo[] fs = GetFields(t);  /// 得到所有字段
            for (int i = 0; i < fs.Length; i++) {
                string formatStr = "    " + fs[i].Name + ":{0}\n";  /// 每一行内容为name:value
                _ret += string.Format(formatStr, fs[i].GetValue(t));
            }
            _ret += "]";
            return _ret;
        }

        /// <summary>
        /// 获取指定类型的某一字段的值
        /// </summary>
        /// <typeparam name="T"> 指定类型 </typeparam>
        /// <param name="t"> 类型的实例 </param>
        /// <param name="fieldName"> 指定的字段名称 </param>
        /// <returns></returns>
        public static object GetValue<T>(T t, string fieldName) {
            if (t == null || string.IsNullOrEmpty(fieldName)) {
                return null;
            }
            FieldInfo[] fs = GetFields<T>(t);
            foreach (FieldInfo f in fs) {
                // Names are compared exactly and case-sensitively; a null result can mean either
                // that no such field exists or that the field holds null.
                if (f.Name.Equals(fieldName)) {
                    return f.GetValue(t);
                }
            }
            return null;
        }

        /// <summary>
        /// 获取对象的所有字段
        /// </summary>
        public static FieldInfo[] GetFields<T>(T t) {
            FieldInfo[] fs = t.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return fs;
        }

        public static FieldInfo[] GetFields<T>() {
            // Activator.CreateInstance<T> needs a non-abstract T with a parameterless constructor
            // and throws otherwise.
            T t = Activator.CreateInstance<T>();
            return GetFields(t);
        }

        /// <summary>
        /// 获取对象的所有属性
        /// </summary>
        public static PropertyInfo[] GetProperties<T>(T t) {
            PropertyInfo[] properties = t.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            return properties;
        }

        public static PropertyInfo[] GetProperties<T>() {
            T t = Activator.CreateInstance<T>();
            return GetProperties(t);
        }

        /// <summary>
        /// 设置指定类型的属性值
        /// </summary>
        /// <typeparam name="T"> 类型 </typeparam>
        /// <param name="obj"> 类型的实例对象 </param>
        /// <param name="propertyName"> 要设置属性的属性名称 </param>
        /// <param name="value"> 要设置的属性值 </param>
        public static void SetProperty<T>(T obj, string propertyName, object value) {
            try {
                // Looks the property up on the static type T, not on obj's runtime type, so
                // properties declared only on a subclass are not found.
                Type type = typeof(T);
                PropertyInfo propertyInfo = type.GetProperty(propertyName);
                propertyInfo.SetValue(obj, value, null);
            } catch (Exception e) {
                Logger.E(e.ToString());
            }
        }
        /// <summary>
        /// 设置指定类型的属性值， 支持对象的子属性层级
        /// </summary>
        /// <param name="typeName"> 类型名称 </param>
        /// <param name="obj"> 类型实例对象 </param>
        /// <param name="propertyName"> 要设置的属性名称， 可以使用 info.size 设置对象的子属性 </param>
        /// <param name="value"> 要设置的属性值 </param>
        public static void SetProperty(string typeName, object obj, string propertyName, object value) {
            try {
                // A dotted name such as A.B.C becomes "A.B.C, A.B", treating the namespace part as
                // the assembly name; names with no dot, or with only a leading one, are used
                // unchanged.
                string fullTypeName = typeName.LastIndexOf(".") <= 0 ? typeName : typeName + ", " + typeName.Substring(0, typeName.LastIndexOf("."));
                Type t = Type.GetType(fullTypeName);
                if (t == null) {
                    // If that guess fails, each loaded assembly is asked for the plain name until
                    // one returns a type.
                    foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies()) {
                        t = assembly.GetType(typeName);
                        if (t != null) {
                            break;
                        }
                    }
                }
                Logger.D("name:" + fullTypeName);
                if (propertyName.Contains(".")) {   /// 存在多层结构, 递归设置对象属性值
                    int index = propertyName.IndexOf(".");
                    string currentPropertyName = propertyName.Substring(0, index);
                    // For propertyName "info.size", currentPropertyName is "info" and subProperty
                    // is "size"; deeper paths recurse one segment at a time.
                    string subProperty = propertyName.Substring(index + 1, propertyName.Length - index - 1);
                    PropertyInfo p = t.GetProperty(currentPropertyName);
                    object subObj = p.GetValue(obj, null);
                    SetProperty(p.PropertyType.FullName, subObj, subProperty, value);
                    // PropertyInfo.GetValue returns a boxed copy when the property type is a
                    // struct; the recursion changes that box, and writing it back here is what
                    // makes the change reach obj.
                    p.SetValue(obj, subObj, null);
                } else {
                    PropertyInfo propertyInfo = t.GetProperty(propertyName);
                    propertyInfo.SetValue(obj, value, null);
                }
            } catch (Exception e) {
                Logger.E(e.ToString());
            }
        }

        public static void SetProperty(Type type, object obj, string propertyName, object value) {
            try {
                PropertyInfo propertyInfo = type.GetProperty(propertyName);
                propertyInfo.SetValue(obj, value, null);
            } catch (Exception e) {
                Logger.E(e.ToString());
            }
        }

        /// <summary>
        /// 深拷贝一个对象
        /// </summary>
        public static T DeepClone<T>(T t) {
            // t must not be null. Each field value is copied as is, so reference-typed fields of
            // the result point at the same objects as those of t.
            Type type = t.GetType();

            FieldInfo[] fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            T newT = Activator.CreateInstance<T>();
            for (int i = 0; i < fields.Length; i++) {
                FieldInfo field = fields[i];
                object value = field.GetValue(t);
                field.SetValue(newT, value);
            }
            return newT;
        }

    }
}
