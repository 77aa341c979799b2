using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Datas.Sqlites.YxSqlite;
using jalriNor.Devs;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// IOrm over a YxSqliteHelper. Table and column names come from ClassParser; values are sent
    /// as parameters, in the text forms the column classes read back (a bool as True/False, an
    /// enum by name, a parser type by ToString), so no culture formats a number.
    /// </summary>
    public class YxSqliteOrmHelper : IOrm
    {
        /// <summary>
        /// The raw helper, for the generators' hand-written SQL.
        /// </summary>
        public YxSqliteHelper sqliteHelper;

        /// <summary>
        /// Column members per row class, fields then properties, with ClassParser's skip rules.
        /// </summary>
        private static readonly Dictionary<Type, TableColumn[]> sColumns = new Dictionary<Type, TableColumn[]>();

        public YxSqliteOrmHelper(YxSqliteHelper sqliteHelper)
        {
            this.sqliteHelper = sqliteHelper;
        }

        public bool IsTableExist<T>()
        {
            return sqliteHelper.IsTableExist(ClassParser.GetTableName<T>());
        }

        public void CreateTable<T>()
        {
            string[] names = ClassParser.GetColumnNames<T>();
            string[] types = ClassParser.GetColumnTypes<T>();
            string[] conditions = ClassParser.GetColumnConditions<T>();
            StringBuilder sql = new StringBuilder();
            sql.Append("CREATE TABLE IF NOT EXISTS ").Append(Quote(ClassParser.GetTableName<T>())).Append(" (");
            for (int i = 0; i < names.Length; i++)
            {
                if (i > 0)
                {
                    sql.Append(", ");
                }
                sql.Append(Quote(names[i])).Append(' ').Append(types[i]);
                if (!string.IsNullOrEmpty(conditions[i]))
                {
                    sql.Append(' ').Append(conditions[i]);
                }
            }
            sql.Append(')');
            sqliteHelper.ExecuteNonQuery(sql.ToString());
        }

        public List<T> SelectAll<T>()
        {
            List<T> result = new List<T>();
            List<string> columnNames = new List<string>();
            List<object[]> rows = sqliteHelper.ExecuteRows("SELECT * FROM " + Quote(ClassParser.GetTableName<T>()) + " ORDER BY rowid", columnNames);
            TableColumn[] columns = GetColumns(typeof(T));
            // A column the table does not have (yet) keeps the member's default.
            bool[] present = new bool[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                present[i] = columnNames.Contains(columns[i].name);
            }
            for (int r = 0; r < rows.Count; r++)
            {
                T t = Activator.CreateInstance<T>();
                YxSqlValueHolder holder = new YxSqlValueHolder(columnNames, rows[r]);
                for (int i = 0; i < columns.Length; i++)
                {
                    if (present[i])
                    {
                        columns[i].info.SetValue(t, holder);
                    }
                }
                result.Add(t);
            }
            return result;
        }

        public void InsertOrUpdate<T>(T t)
        {
            TableColumn[] columns = GetColumns(t.GetType());
            StringBuilder names = new StringBuilder();
            StringBuilder places = new StringBuilder();
            object[] values = new object[columns.Length];
            for (int i = 0; i < columns.Length; i++)
            {
                if (i > 0)
                {
                    names.Append(", ");
                    places.Append(", ");
                }
                names.Append(Quote(columns[i].name));
                places.Append("@p").Append(i);
                values[i] = columns[i].GetParam(t);
            }
            sqliteHelper.ExecuteNonQuery("REPLACE INTO " + Quote(ClassParser.GetTableName<T>(t)) + " (" + names + ") VALUES (" + places + ")", values);
        }

        /// <summary>
        /// Writes every column of the row whose key matches t's.
        /// </summary>
        public void Update<T>(T t)
        {
            TableColumn[] columns = GetColumns(t.GetType());
            StringBuilder sets = new StringBuilder();
            List<object> values = new List<object>();
            TableColumn key = null;
            for (int i = 0; i < columns.Length; i++)
            {
                if (columns[i].primaryKey)
                {
                    if (key == null)
                    {
                        key = columns[i];
                    }
                    continue;
                }
                if (values.Count > 0)
                {
                    sets.Append(", ");
                }
                sets.Append(Quote(columns[i].name)).Append("=@p").Append(values.Count);
                values.Add(columns[i].GetParam(t));
            }
            if (key == null)
            {
                Logger.E("Update: " + t.GetType().Name + " has no primary key");
                return;
            }
            string where = " WHERE " + Quote(key.name) + "=@p" + values.Count;
            values.Add(key.GetParam(t));
            sqliteHelper.ExecuteNonQuery("UPDATE " + Quote(ClassParser.GetTableName<T>(t)) + " SET " + sets + where, values.ToArray());
        }

        /// <summary>
        /// A table or column name as an SQL identifier, e.g. [order]: names that are SQL keywords
        /// stay usable.
        /// </summary>
        private static string Quote(string name)
        {
            return "[" + name.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// The column members of a row class in ClassParser's order: marked members that are not
        /// ignored, unmarked fields that are not delegates, unmarked properties.
        /// </summary>
        private static TableColumn[] GetColumns(Type type)
        {
            lock (sColumns)
            {
                TableColumn[] columns;
                if (sColumns.TryGetValue(type, out columns))
                {
                    return columns;
                }
                List<TableColumn> list = new List<TableColumn>();
                BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                foreach (FieldInfo field in type.GetFields(flags))
                {
                    ColumnAttribute attr = ClassParser.GetColumnAttribute(field);
                    if (attr != null ? !attr.Ignore : field.FieldType.BaseType != typeof(MulticastDelegate))
                    {
                        list.Add(new TableColumn(field, null, attr, ColumnInfoFactory.newColumnInfo(field)));
                    }
                }
                foreach (PropertyInfo property in type.GetProperties(flags))
                {
                    ColumnAttribute attr = ClassParser.GetColumnAttribute(property);
                    if (attr == null || !attr.Ignore)
                    {
                        list.Add(new TableColumn(null, property, attr, ColumnInfoFactory.newColumnInfo(property)));
                    }
                }
                columns = list.ToArray();
                sColumns[type] = columns;
                return columns;
            }
        }

        /// <summary>
        /// One column member with its name, key flag and column class.
        /// </summary>
        private class TableColumn
        {
            public readonly string name;
            public readonly bool primaryKey;
            public readonly ColumnInfo info;
            private readonly FieldInfo field;
            private readonly PropertyInfo property;

            public TableColumn(FieldInfo field, PropertyInfo property, ColumnAttribute attr, ColumnInfo info)
            {
                this.field = field;
                this.property = property;
                this.info = info;
                name = ClassParser.GetColumnName(field != null ? (MemberInfo)field : property);
                primaryKey = attr != null && (attr.IsPrimaryKey || ClassParser.IsPrimaryKey(attr.Condition));
            }

            /// <summary>
            /// The member's value as a parameter: numbers and strings as they are, a bool as is
            /// (bound as True/False), an enum by name, anything else by ToString.
            /// </summary>
            public object GetParam(object obj)
            {
                object v = field != null ? field.GetValue(obj) : property.GetValue(obj, null);
                if (v == null || v is string || v is bool || v is short || v is int || v is long
                    || v is float || v is double)
                {
                    return v;
                }
                if (v is Enum)
                {
                    return Enum.GetName(v.GetType(), v) ?? string.Empty;
                }
                return v.ToString();
            }
        }
    }
}
