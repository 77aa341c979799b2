/*
 * Reads ORM attributes off a type by reflection and turns them into the parts an SQL statement
 * needs: the table name, the primary key's name, condition and value, and parallel arrays of
 * column names, conditions, SQLite types and literal values. Table and column attribute lookups
 * are cached in static dictionaries under locks, null results included, so each type or member is
 * reflected once. Member walks go through ClassHelper, fields first and then properties, and
 * ColumnInfoFactory handles typing and formatting for each member. Overloads without an instance
 * build one with Activator.CreateInstance, so those types need a parameterless constructor.
 */
using System.Collections.Generic;
using System;
using System.Reflection;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Cs;

namespace jalriNor.Datas.Sqlites.Orm
{


    public class ClassParser
    {
        /// <summary>
        /// tableAterr 缓存
        /// </summary>
        private static Dictionary<string, TableAttribute> sTableAttrDict = new Dictionary<string, TableAttribute>();

        /// <summary>
        /// column attr 缓存
        /// </summary>
        private static Dictionary<MemberInfo, Attribute> sMemberAttrDict = new Dictionary<MemberInfo, Attribute>();

        
        public ClassParser() { }

        /// <summary>
        /// 获取表标记
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static TableAttribute GetTableAttribute<T>()
        {
            Type type = typeof(T);
            TableAttribute attr = null;
            // The lock covers both the lookup and the Add, so two threads cannot both miss and
            // then collide on Add with a duplicate key.
            lock (sTableAttrDict)
            {
                // Keyed by FullName, so generic instantiations such as List<int> and List<string>
                // get separate entries.
                if (!sTableAttrDict.TryGetValue(type.FullName, out attr))
                {
                    attr = Attribute.GetCustomAttribute(type, typeof(TableAttribute)) as TableAttribute;
                    // A null result is stored as well, so a type without a marker is not reflected
                    // again on later calls.
                    sTableAttrDict.Add(type.FullName, attr);
                }
            }
            return attr;
        }
        
        /// <summary>
        /// 检索列标记
        /// </summary>
        /// <param name="memberInfo"> 变量或属性 </param>
        /// <returns></returns>
        public static ColumnAttribute GetColumnAttribute(MemberInfo memberInfo)
        {
            Attribute attr = null;
            lock (sMemberAttrDict)
            {
                // Keyed by the member itself, so each member has its own cached entry.
                if (!sMemberAttrDict.TryGetValue(memberInfo, out attr))
                {
                    // Null is cached here too; the dictionary holds the base Attribute type and
                    // the cast happens on return.
                    attr = Attribute.GetCustomAttribute(memberInfo, typeof(ColumnAttribute));
                    sMemberAttrDict.Add(memberInfo, attr);
                }
            }
            // An attribute that is not a ColumnAttribute cannot come back from the lookup above,
            // so this cast yields either the marker or null.
            return attr as ColumnAttribute;
        }

        /// <summary>
        /// 获取类属性
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        public static T GetAttribute<T>(MemberInfo memberInfo) where T : Attribute
        {
            // Unlike the two lookups above, this one is not cached and reflects on every call.
            return Attribute.GetCustomAttribute(memberInfo, typeof(T)) as T;
        }

        /// <summary>
        /// 检索列名字
        /// </summary>
        /// <param name="memberInfo"></param>
        /// <returns></returns>
        public static string GetColumnName(MemberInfo memberInfo)
        {
            // A missing attribute and an attribute with an empty Name both fall back to the
            // member's own name. For example, [Column(Condition = "TEXT")] on field title gives
            // "title".
            ColumnAttribute attr = GetColumnAttribute(memberInfo);
            if (attr != null)
            {
                if (string.IsNullOrEmpty(attr.Name)) {
                    return memberInfo.Name;
                } else {
                    return attr.Name;
                }
            }
            return memberInfo.Name;
        }

        /// <summary>
        /// 获取表的名字
        /// </summary>
        /// <typeparam name="T"> 要插入的类 </typeparam>
        /// <returns> 表的名字 </returns>
        public static string GetTableName<T>()
        {
            // Activator.CreateInstance<T> needs a public parameterless constructor. The instance
            // exists only so the overload below can read its runtime type for the fallback name.
            T t = Activator.CreateInstance<T>();
            return GetTableName<T>(t);
        }

        public static string GetTableName(Type type)
        {
            object t = Activator.CreateInstance(type);
            // The table marker is looked up on the given type; without a named marker the name is
            // the runtime class name.
            TableAttribute attr = Attribute.GetCustomAttribute(type, typeof(TableAttribute)) as TableAttribute;
            if (attr != null && !string.IsNullOrEmpty(attr.Name))
            {
                return attr.Name;
            }
            // With T = object, GetTableAttribute<object> finds no marker, so this call only yields
            // t.GetType().Name. That is why the named-marker check above has to run first.
            return GetTableName<object>(t);
        }

        /// <summary>
        /// 获取表的名字
        /// </summary>
        /// <typeparam name="T"> 要插入的类 </typeparam>
        /// <param name="t"> 要插入的类实例 </param>
        /// <returns> 表的名字 </returns>
        public static string GetTableName<T>(T t)
        {
            string name;
            // The marker is read from T (and cached by its FullName), while the fallback uses the
            // instance's runtime type.
            TableAttribute attr = GetTableAttribute<T>();
            if (attr != null && !string.IsNullOrEmpty(attr.Name))
            {
                name = attr.Name;
            }
            else
            {
                // t.GetType() rather than typeof(T): an instance of a derived class passed as its
                // base type is named after the derived class. A null t throws here when T has no
                // named marker.
                name = t.GetType().Name;
            }
            return name;
        }

        /// <summary>
        /// 检索主键
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string GetPrimaryKey<T>(T t)
        {
            // Returns null for a null instance, and also when no member qualifies as the key.
            if (t == null) return null;
            string primaryKey = null;
            // Fields are searched before properties and the first qualifying member wins, so a key
            // field hides any key property.
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            foreach (FieldInfo info in fieldInfos)
            {

                ColumnAttribute column = GetColumnAttribute(info);
                // Only members that carry ColumnAttribute can be the key, and Ignore = true
                // excludes a member even when it is marked as the key.
                if (column != null && !column.Ignore)
                {
                    // Either flag counts: IsPrimaryKey = true, or a Condition containing "primary
                    // key" in any case, such as "INTEGER PRIMARY KEY AUTOINCREMENT".
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        if (!string.IsNullOrEmpty(column.Name))
                        {
                            primaryKey = column.Name;
                        }
                        else
                        {
                            // Without a Name the key is the member name. For example,
                            // [Column(IsPrimaryKey = true)] int id gives "id".
                            primaryKey = info.Name;
                        }
                        return primaryKey;
                    }
                }
            }

            // Properties are only checked when no field qualified, using the same rules.
            PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
            foreach (PropertyInfo info in propertyInfos)
            {

                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        if (!string.IsNullOrEmpty(column.Name))
                        {
                            primaryKey = column.Name;
                        }
                        else
                        {
                            primaryKey = info.Name;
                        }
                        return primaryKey;
                    }
                }
            }
            return primaryKey;
        }

        /// <summary>
        /// 检索主键
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetPrimaryKey<T>()
        {
            // Needs a parameterless constructor; the walk then runs over a fresh default instance.
            T t = Activator.CreateInstance<T>();
            return GetPrimaryKey<T>(t);
        }

        /// <summary>
        /// 检索主键的条件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string GetPrimaryKeyCondition<T>(T t)
        {
            // Same search order and rules as GetPrimaryKey, but it returns the matched member's
            // raw Condition.
            if (t == null) return null;
            string primaryKey = null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            foreach (FieldInfo info in fieldInfos)
            {

                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        // This is null when the key was marked only with IsPrimaryKey = true.
                        // GetColumnConditions puts "PRIMARY KEY" in its place, but this method
                        // does not, so IsAutoIncreament then gives false.
                        primaryKey = column.Condition;
                        return primaryKey;
                    }
                }
            }

            PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
            foreach (PropertyInfo info in propertyInfos)
            {

                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        primaryKey = column.Condition;
                        return primaryKey;
                    }
                }
            }
            return primaryKey;
        }

        /// <summary>
        /// 检索主键的条件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetPrimaryKeyCondition<T>()
        {
            T t = Activator.CreateInstance<T>();
            return GetPrimaryKeyCondition<T>(t);
        }

        
        /// <summary>
        /// 检索主键的条件
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string GetPrimaryKeyCondition(System.Type type)
        {
            // Builds an instance of the runtime type and runs the generic walk with T = object.
            object t = Activator.CreateInstance(type);
            return GetPrimaryKeyCondition<object>(t);
        }

        /// <summary>
        /// 判断是否为主键 
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static bool IsPrimaryKey(string condition)
        {
            // A case-insensitive substring test: "Integer Primary Key" matches, while "PRIMARYKEY"
            // or a doubled space between the words does not.
            return !string.IsNullOrEmpty(condition) && condition.ToLower().Contains("primary key");
        }

        /// <summary>
        /// 判断是否自动增长
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static bool IsAutoIncreament<T>()
        {
            // Instantiates T and checks its key condition. The result is false when there is no
            // key or the key has no Condition.
            string condition = GetPrimaryKeyCondition<T>();
            return IsAutoIncreament(condition);
        }

        public static bool IsAutoIncreament(System.Type type)
        {
            string condition = GetPrimaryKeyCondition(type);
            return IsAutoIncreament(condition);
        }

        /// <summary>
        /// 判断是否自动增长
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static bool IsAutoIncreament<T>(T t)
        {
            // Reads the condition from the given instance.
            string condition = GetPrimaryKeyCondition<T>(t);
            return IsAutoIncreament(condition);
        }
        
        /// <summary>
        /// 是否自动增长的主键
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public static bool IsAutoIncreament(string condition)
        {
            // A substring test after lowercasing: "PRIMARY KEY AUTOINCREMENT" gives true, and
            // "PRIMARY KEY AUTO_INCREMENT" gives false because of the underscore.
            return !string.IsNullOrEmpty(condition) && condition.ToLower().Contains("autoincrement");
        }

        /// <summary>
        /// 获取实例的主键值
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string GetPrimaryKeyValue<T>(T t)
        {
            // Returns null for a null instance or when no key member exists; the search rules are
            // the same as in GetPrimaryKey.
            if (t == null) return null;
            string primaryKey = null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            foreach (FieldInfo info in fieldInfos)
            {
                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        // The value comes from ColumnInfo.GetStr, so it is already an SQL literal:
                        // an int key 7 gives "7" and a string key O'Neil gives "'O''Neil'".
                        primaryKey = ColumnInfoFactory.newColumnInfo(info).GetStr(t);
                        return primaryKey;
                    }
                }
            }

            PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
            foreach (PropertyInfo info in propertyInfos)
            {
                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if (column.IsPrimaryKey || IsPrimaryKey(column.Condition))
                    {
                        primaryKey = ColumnInfoFactory.newColumnInfo(info).GetStr(t);
                        return primaryKey;
                    }
                }
            }
            return primaryKey;
        }

        /// <summary>
        /// 检索表列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <param name="withPrimaryKey"></param>
        /// <returns></returns>
        public static string[] GetColumnNames<T>(T t, bool withPrimaryKey)
        {
            // GetColumnNames, GetColumnConditions, GetColumnTypes and GetColumnValues apply the
            // same member filter in the same order, fields then properties. Index i of each array
            // therefore describes the same column, and a change to one filter must be made in all
            // four.
            if (t == null) return null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            List<string> fieldNames = new List<string>();//新建的一个每个元素都是字符串类型的集合
            foreach (FieldInfo info in fieldInfos)
            {
                //遍历fieldInfos集合
                ColumnAttribute column = GetColumnAttribute(info);//获取列的相关特性
                // An attributed member is included unless Ignore is set. The key is skipped only
                // when withPrimaryKey is false.
                if (column != null && !column.Ignore)
                {
                    if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                    {
                        continue;
                    }
                    // An empty Name falls back to the member name, as in GetColumnName.
                    if (string.IsNullOrEmpty(column.Name))
                    {
                        fieldNames.Add(info.Name);
                    }
                    else
                    {
                        fieldNames.Add(column.Name);
                    }
                }
                else if (column == null && info.FieldType.BaseType != typeof(System.MulticastDelegate))
                {
                    fieldNames.Add(info.Name);
                }
            }
            {
                PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    ColumnAttribute column = GetColumnAttribute(propertyInfo);
                    if (column != null && !column.Ignore)
                    {
                        if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                        {
                            continue;
                        }
                        if (string.IsNullOrEmpty(column.Name))
                        {
                            fieldNames.Add(propertyInfo.Name);
                        }
                        else
                        {
                            fieldNames.Add(column.Name);
                        }
                    }
                    else if (column == null)
                    {
                        fieldNames.Add(propertyInfo.Name);
                    }
                }

                // Order is fields first, then properties, each in the order ClassHelper returns
                // them.
                return fieldNames.ToArray();
            }
        }
        

        /// <summary>
        /// 检索表列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string[] GetColumnNames<T>()
        {
            T t = Activator.CreateInstance<T>();
            // Passes withPrimaryKey = true, so the key column is in the list.
            return GetColumnNames<T>(t, true);
        }

        /// <summary>
        /// 检索列的条件
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string[] GetColumnConditions<T>(T t, bool withPrimaryKey)
        {
            // Returns null for a null instance; otherwise the array lines up with GetColumnNames
            // for the same arguments.
            if (t == null) return null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            List<string> fieldConditions = new List<string>();
            foreach (FieldInfo info in fieldInfos)
            {
                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                    {
                        continue;
                    }
                    // A key set only by IsPrimaryKey = true with no Condition yields "PRIMARY
                    // KEY". Other attributed members yield their Condition as set, which can be
                    // null; for example, [Column(Name = "n")] gives null.
                    if (column.IsPrimaryKey && string.IsNullOrEmpty(column.Condition))
                    {
                        fieldConditions.Add("PRIMARY KEY");
                    }
                    else
                    {
                        fieldConditions.Add(column.Condition);
                    }
                }
                else if (column == null && info.FieldType.BaseType != typeof(System.MulticastDelegate))
                {
                    // Unattributed members contribute an empty string, so positions still match
                    // the name array.
                    fieldConditions.Add(string.Empty);
                }

            }
            PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
            foreach (PropertyInfo propertyInfo in propertyInfos)
            {
                ColumnAttribute column = GetColumnAttribute(propertyInfo);
                if (column != null && !column.Ignore)
                {
                    if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                    {
                        continue;
                    }
                    if (column.IsPrimaryKey && string.IsNullOrEmpty(column.Condition))
                    {
                        fieldConditions.Add("PRIMARY KEY");
                    }
                    else
                    {
                        fieldConditions.Add(column.Condition);
                    }
                }
                else if (column == null)
                {
                    fieldConditions.Add(string.Empty);
                }

            }

            return fieldConditions.ToArray();
        }

        /// <summary>
        /// 检索列的条件（包括主键）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string[] GetColumnConditions<T>()
        {
            T t = Activator.CreateInstance<T>();
            // The key's condition is included, because withPrimaryKey is true.
            return GetColumnConditions<T>(t, true);
        }

        /// <summary>
        /// 检索实例中列的类型集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string[] GetColumnTypes<T>(T t, bool withPrimaryKey)
        {
            if (t == null) return null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            List<string> fieldTypes = new List<string>();
            foreach (FieldInfo info in fieldInfos)
            {
                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                    {
                        continue;
                    }
                    // The SQLite type comes from the factory according to the member's type. For
                    // example, int gives INTEGER, float gives FLOAT, and string, enum and bool
                    // give TEXT.
                    fieldTypes.Add(ColumnInfoFactory.newColumnInfo(info).GetColType());
                }
                else if (column == null && info.FieldType.BaseType != typeof(System.MulticastDelegate))
                {
                    fieldTypes.Add(ColumnInfoFactory.newColumnInfo(info).GetColType());
                }
            }
            {
                PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    ColumnAttribute column = GetColumnAttribute(propertyInfo);
                    if (column != null && !column.Ignore)
                    {
                        if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                        {
                            continue;
                        }
                        fieldTypes.Add(ColumnInfoFactory.newColumnInfo(propertyInfo).GetColType());
                    }
                    else if (column == null)
                    {
                        // Properties get a fresh ColumnInfo on each call, since the factory caches
                        // only fields.
                        fieldTypes.Add(ColumnInfoFactory.newColumnInfo(propertyInfo).GetColType());
                    }
                }

                return fieldTypes.ToArray();
            }
        }

        /// <summary>
        /// 检索实例中列（包括主键）的类型集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string[] GetColumnTypes<T>()
        {
            T t = Activator.CreateInstance<T>();
            return GetColumnTypes<T>(t, true);
        }

        /// <summary>
        /// 检索实例中列的值集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="t"></param>
        /// <returns></returns>
        public static string[] GetColumnValues<T>(T t, bool withPrimaryKey)
        {
            // Returns null for a null instance; otherwise the values line up with the names
            // returned for the same t and withPrimaryKey.
            if (t == null) return null;
            FieldInfo[] fieldInfos = ClassHelper.GetFields<T>(t);
            List<string> values = new List<string>();
            foreach (FieldInfo info in fieldInfos)
            {
                ColumnAttribute column = GetColumnAttribute(info);
                if (column != null && !column.Ignore)
                {
                    if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                    {
                        continue;
                    }
                    // Each entry is an SQL literal from GetStr: strings and enums are quoted and
                    // escaped, numbers are bare, so they can be placed in a statement as they are.
                    values.Add(ColumnInfoFactory.newColumnInfo(info).GetStr(t));
                }
                else if (column == null && info.FieldType.BaseType != typeof(System.MulticastDelegate))
                {
                    values.Add(ColumnInfoFactory.newColumnInfo(info).GetStr(t));
                }
            }
            {
                PropertyInfo[] propertyInfos = ClassHelper.GetProperties<T>(t);
                foreach (PropertyInfo propertyInfo in propertyInfos)
                {
                    ColumnAttribute column = GetColumnAttribute(propertyInfo);
                    if (column != null && !column.Ignore)
                    {
                        if ((column.IsPrimaryKey || IsPrimaryKey(column.Condition)) && !withPrimaryKey)
                        {
                            continue;
                        }
                        values.Add(ColumnInfoFactory.newColumnInfo(propertyInfo).GetStr(t));
                    }
                    else if (column == null)
                    {
                        // Unattributed properties are read as well, matching the properties that
                        // GetColumnNames lists.
                        values.Add(ColumnInfoFactory.newColumnInfo(propertyInfo).GetStr(t));
                    }
                }

                return values.ToArray();
            }
        }
        
    }
}
