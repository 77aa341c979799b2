/*
 * Maps a field's or property's CLR type to a ColumnInfo that knows three things: the SQLite column
 * type used when creating a table, the member's value written as an SQL literal for insertion, and
 * how to convert a value fetched from the database back onto the member. ColumnInfoFactory picks
 * the subclass by exact type, falls back to text, and caches the results for fields. ValueHolder
 * hides how a fetched row is looked up by column name, and YxSqlValueHolder does that over a name
 * list and a value array in parallel. SetValue catches conversion errors, logs them through
 * Logger.E and leaves the member unchanged.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Devs;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// 数据库字段，用于对字段的简单操作
    /// </summary>
    public abstract class ColumnInfo
    {
        /// <summary>
        /// 获取列类型
        /// </summary>
        /// <returns></returns>
        public abstract string GetColType();

        
        /// <summary>
        /// 返回数据可以插入的格式
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public abstract string GetStr(object obj);

        /// <summary>
        /// 数据库取回去值，并填充
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="valueHolder"></param>
        public abstract void SetValue(object obj, ValueHolder valueHolder);

    }


    /// <summary>
    /// Read side of a query result: it returns the raw value for a column name, which SetValue then
    /// converts to the member's type.
    /// </summary>
    public abstract class ValueHolder
    {
        public abstract object GetValue(string columnName);
    }

    /// <summary>
    /// A row view built from a column-name list and a value array in the same order, so row[i] is
    /// the value of col[i].
    /// </summary>
    public class YxSqlValueHolder : ValueHolder
    {
        private List<string> col;
        private object[] row;
        public YxSqlValueHolder(List<string> col, object[] row)
        {
            this.col = col;
            this.row = row;
        }
        public override object GetValue(string columnName)
        {
            int index = -1;
            // Uses an exact, case-sensitive match with no early exit, so when a name appears twice
            // the last index wins.
            for (int i = 0; i < col.Count; i++)
            {
                if (col[i].Equals(columnName))
                {
                    index = i;
                }
            }
            // If no name matches, index is still -1 and row[-1] throws IndexOutOfRangeException.
            // The SetValue methods catch and log it.
            return row[index];
        }
    }

    public class ColumnInfoFactory
    {
        /// <summary>
        /// Field infos are cached; property infos are rebuilt on every call. The cache is guarded
        /// by a lock, like ClassParser's.
        /// </summary>
        private static Dictionary<FieldInfo, ColumnInfo> fieldCache = new Dictionary<FieldInfo, ColumnInfo>();

        public ColumnInfoFactory() { }

        /// <summary>
        /// 根据字段产生表字段
        /// </summary>
        /// <param name="fieldInfo"></param>
        /// <returns></returns>
        public static ColumnInfo newColumnInfo(FieldInfo fieldInfo)
        {
            ColumnInfo column = null;
            Type type = fieldInfo.FieldType;
            // Only the lookup and the store are locked, and the entry is built outside the lock.
            // Two threads can therefore both build one for the same field; the indexer store
            // below, unlike Add, just overwrites and does not throw.
            lock (fieldCache)
            {
                if (fieldCache.TryGetValue(fieldInfo, out column))
                {
                    return column;
                }
            }
            // Only exact types match. A nullable int? or a uint, for example, matches none of
            // these checks and ends in the text fallback.
            if (type == typeof(String))
            {
                column = new StrColumnInfo(fieldInfo);
            }
            else if (type == typeof(Int16))
            {
                column = new ShortColumnInfo(fieldInfo);
            }
            else if (type == typeof(Int32))
            {
                column = new IntColumnInfo(fieldInfo);
            }
            else if (type == typeof(Int64))
            {
                column = new LongColumnInfo(fieldInfo);
            }
            else if (type == typeof(Double))
            {
                column = new DoubleColumnInfo(fieldInfo);
            }
            else if (type == typeof(Boolean))
            {
                column = new BoolColumnInfo(fieldInfo);
            }
            else if (type.BaseType == typeof(Enum))
            {
                column = new EnumColumnInfo(fieldInfo);
            }
            else if (type == typeof(Single))
            {
                column = new FloatColumnInfo(fieldInfo);
            }
            else if (type == typeof(DateTime))
            {
                column = new DateTimeColumnInfo(fieldInfo);
            }
            else if (type == typeof(TimeSpan))
            {
                column = new TimeSpanColumnInfo(fieldInfo);
            }
            else if (fieldInfo.FieldType.GetInterface("IColumnParser") == typeof(IColumnParser))
            {
                column = new ColumnParserInfo(fieldInfo);
            }
            else
            {
                // Any other type is written as its ToString text in single quotes.
                column = new StrColumnInfo(fieldInfo);
            }

            lock (fieldCache)
            {
                fieldCache[fieldInfo] = column;
            }
            return column;
        }
        /// <summary>
        /// 根据属性产生表字段
        /// </summary>
        /// <param name="propertyInfo"></param>
        /// <returns></returns>
        public static ColumnInfo newColumnInfo(PropertyInfo propertyInfo)
        {
            // Same mapping as for fields, but a new object is built on each call and nothing is
            // cached.
            Type type = propertyInfo.PropertyType;
            ColumnInfo column;
            if (type == typeof(String))
            {
                column = new StrPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Int16))
            {
                column = new ShortPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Int32))
            {
                column = new IntPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Int64))
            {
                column = new LongPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Double))
            {
                column = new DoublePropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Boolean))
            {
                column = new BoolPropColumnInfo(propertyInfo);
            }
            else if (type.BaseType == typeof(Enum))
            {
                column = new EnumPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(Single))
            {
                column = new FloatPropColumnInfo(propertyInfo);
            }
            else if (type == typeof(DateTime))
            {
                column = new DateTimePropColumnInfo(propertyInfo);
            }
            else if (type == typeof(TimeSpan))
            {
                column = new TimeSpanPropColumnInfo(propertyInfo);
            }
            else if (propertyInfo.PropertyType.GetInterface("IColumnParser") == typeof(IColumnParser))
            {
                column = new ColumnPropParserInfo(propertyInfo);
            }
            else
            {
                column = new StrPropColumnInfo(propertyInfo);
            }
            return column;
        }

    }

    #region Field Table Column

    /// <summary>
    /// 根据变量产生的表字段
    /// </summary>
    public abstract class FieldColumnInfo : ColumnInfo
    {
        /// <summary>
        /// 根据变量成产字段
        /// </summary>
        /// <param name="fieldInfo"></param>
        public FieldColumnInfo(FieldInfo fieldInfo)
        {
            this.fieldInfo = fieldInfo;
        }

        /// <summary>
        /// Default read-back for subclasses that do not override it. The fetched value is assigned
        /// as it is, with no conversion, so it must already be of the field's type or
        /// FieldInfo.SetValue throws.
        /// </summary>
        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try {
                // The name is the attribute's Name or the field name, and it must match the column
                // name in the ValueHolder exactly.
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    object v = valueHolder.GetValue(colName);
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                // Errors are logged and do not propagate, and the field keeps its earlier value.
                Logger.E(e);
            }
        }

        protected FieldInfo fieldInfo;
    }

    /// <summary>
    /// 整数字段
    /// </summary>
    public class ShortColumnInfo : FieldColumnInfo
    {
        public ShortColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            // A boxed value-type field is read here, so a short 12 gives the bare text 12.
            object v = fieldInfo.GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToInt16 turns null into 0 and throws OverflowException for values
                    // outside -32768..32767, such as 40000. The catch below logs that.
                    short v = Convert.ToInt16(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 整数字段
    /// </summary>
    public class IntColumnInfo : FieldColumnInfo
    {
        public IntColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToInt32 turns null into 0 and throws OverflowException outside the
                    // int range, such as 3000000000.
                    int v = Convert.ToInt32(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }


    /// <summary>
    /// 长整数字段
    /// </summary>
    public class LongColumnInfo : FieldColumnInfo
    {
        public LongColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToInt64 turns null into 0; a non-numeric string throws
                    // FormatException, which is logged.
                    long v = Convert.ToInt64(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 浮点字段
    /// </summary>
    public class FloatColumnInfo : FieldColumnInfo
    {
        public FloatColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            // Single fields get a FLOAT column.
            return "FLOAT";
        }
        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToSingle narrows a wider value to the nearest float, so a stored
                    // double can read back with less precision.
                    float v = Convert.ToSingle(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 布尔字段
    /// </summary>
    public class BoolColumnInfo : FieldColumnInfo
    {

        public BoolColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            // Booleans are kept as text rather than as 0 or 1.
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            // The value is wrapped in double quotes, so true becomes "True" with the quotes
            // included in the SQL text.
            return (v == null) ? "\"false\"" : "\"" + v.ToString() + "\"";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToBoolean accepts the strings True and False in any case and turns
                    // null into false. Other text throws FormatException, which is logged.
                    bool v = Convert.ToBoolean(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 双精度字段
    /// </summary>
    public class DoubleColumnInfo : FieldColumnInfo
    {
        public DoubleColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }


        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    double v = Convert.ToDouble(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 字符字段
    /// </summary>
    public class StrColumnInfo : FieldColumnInfo
    {
        public StrColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            // Strings, and every type without its own mapping, use a TEXT column.
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            // A null string gives '' and O'Neil gives 'O''Neil'.
            object v = fieldInfo.GetValue(obj);
            //需要 把 ' 替换为 ''
            return "'" + ((v == null) ? string.Empty : v.ToString().Replace("'", "''")) + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Convert.ToString turns a database null into an empty string, so this field
                    // never reads back as null.
                    string v = Convert.ToString(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, v);
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// 枚举字段
    /// </summary>
    public class EnumColumnInfo : FieldColumnInfo
    {
        public EnumColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        /// <summary>
        /// Enums are stored by name rather than by number.
        /// </summary>
        public override string GetColType()
        {
            return "TEXT";
        }

        /// <summary>
        /// 枚举以名字插入
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override string GetStr(object obj)
        {
            // For example, Color.Red gives 'Red'. A numeric value with no defined name makes
            // Enum.GetName return null, and the literal becomes ''.
            return "'" + Enum.GetName(fieldInfo.FieldType, fieldInfo.GetValue(obj)) + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // Enum.Parse here is case-sensitive and also accepts a numeric string such as
                    // "3". An empty or unknown name throws, and the field keeps its value.
                    string v = Convert.ToString(valueHolder.GetValue(colName));
                    fieldInfo.SetValue(obj, Enum.Parse(fieldInfo.FieldType, v));
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }


    /// <summary>
    /// DateTime字段
    /// </summary>
    public class DateTimeColumnInfo : FieldColumnInfo
    {
        public DateTimeColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            // The value is written in the current culture's default DateTime format.
            return "'" + fieldInfo.GetValue(obj).ToString() + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    string v = Convert.ToString(valueHolder.GetValue(colName));
                    // DateTime.Parse reads with the current culture, so the stored text reads back
                    // reliably only under the culture it was written in.
                    fieldInfo.SetValue(obj, DateTime.Parse(v));
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// TimeSpan字段
    /// </summary>
    public class TimeSpanColumnInfo : FieldColumnInfo
    {
        public TimeSpanColumnInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }
        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            // TimeSpan.ToString uses the culture-independent [-][d.]hh:mm:ss[.fffffff] form; for
            // example, 1 day 2 hours gives '1.02:00:00'.
            return "'" + fieldInfo.GetValue(obj).ToString() + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    string v = Convert.ToString(valueHolder.GetValue(colName));
                    // TimeSpan.Parse reads the form written above; null comes back as an empty
                    // string and throws FormatException, which is logged.
                    fieldInfo.SetValue(obj, TimeSpan.Parse(v));
                }

            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }


    #endregion

}
