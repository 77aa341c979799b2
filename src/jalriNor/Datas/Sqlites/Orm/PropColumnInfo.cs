using System;
using System.Reflection;
using jalriNor.Devs;

namespace jalriNor.Datas.Sqlites.Orm
{
    #region Property Table Column

    /// <summary>
    /// A column taken from a property: the twin of FieldColumnInfo, with the same column types and
    /// literal forms as the field classes, so a class may hold its columns in either.
    /// </summary>
    public abstract class PropColumnInfo : ColumnInfo
    {
        protected PropertyInfo propertyInfo;

        public PropColumnInfo(PropertyInfo propertyInfo)
        {
            this.propertyInfo = propertyInfo;
        }

        /// <summary>
        /// Default read-back: assigns the raw cell as is. Failures are logged and swallowed.
        /// </summary>
        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => cell);
        }

        protected object GetValue(object obj)
        {
            return propertyInfo.GetValue(obj, null);
        }

        /// <summary>
        /// Reads the property's cell, converts it and sets the property.
        /// </summary>
        protected void Assign(object obj, ValueHolder valueHolder, Func<object, object> convert)
        {
            try
            {
                string colName = ClassParser.GetColumnName(propertyInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    propertyInfo.SetValue(obj, convert(valueHolder.GetValue(colName)), null);
                }
            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }

    /// <summary>
    /// A short property: INTEGER.
    /// </summary>
    public class ShortPropColumnInfo : PropColumnInfo
    {
        public ShortPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToInt16(cell));
        }
    }

    /// <summary>
    /// An int property: INTEGER.
    /// </summary>
    public class IntPropColumnInfo : PropColumnInfo
    {
        public IntPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToInt32(cell));
        }
    }

    /// <summary>
    /// A long property: INTEGER.
    /// </summary>
    public class LongPropColumnInfo : PropColumnInfo
    {
        public LongPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToInt64(cell));
        }
    }

    /// <summary>
    /// A float property: FLOAT.
    /// </summary>
    public class FloatPropColumnInfo : PropColumnInfo
    {
        public FloatPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "FLOAT";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToSingle(cell));
        }
    }

    /// <summary>
    /// A bool property: TEXT, written as "True"/"False" like BoolColumnInfo.
    /// </summary>
    public class BoolPropColumnInfo : PropColumnInfo
    {
        public BoolPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? "\"false\"" : "\"" + v.ToString() + "\"";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToBoolean(cell));
        }
    }

    /// <summary>
    /// A double property: declared INTEGER like DoubleColumnInfo; SQLite's affinity keeps the fraction.
    /// </summary>
    public class DoublePropColumnInfo : PropColumnInfo
    {
        public DoublePropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "INTEGER";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return (v == null) ? string.Empty : v.ToString();
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToDouble(cell));
        }
    }

    /// <summary>
    /// A string property (and any type without a column class of its own): TEXT.
    /// </summary>
    public class StrPropColumnInfo : PropColumnInfo
    {
        public StrPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            object v = GetValue(obj);
            return "'" + ((v == null) ? string.Empty : v.ToString().Replace("'", "''")) + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Convert.ToString(cell));
        }
    }

    /// <summary>
    /// An enum property: TEXT, by member name.
    /// </summary>
    public class EnumPropColumnInfo : PropColumnInfo
    {
        public EnumPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            return "'" + Enum.GetName(propertyInfo.PropertyType, GetValue(obj)) + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => Enum.Parse(propertyInfo.PropertyType, Convert.ToString(cell)));
        }
    }

    /// <summary>
    /// A DateTime property: TEXT in the current culture's format, as DateTimeColumnInfo.
    /// </summary>
    public class DateTimePropColumnInfo : PropColumnInfo
    {
        public DateTimePropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            return "'" + GetValue(obj).ToString() + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => DateTime.Parse(Convert.ToString(cell)));
        }
    }

    /// <summary>
    /// A TimeSpan property: TEXT in TimeSpan's invariant form.
    /// </summary>
    public class TimeSpanPropColumnInfo : PropColumnInfo
    {
        public TimeSpanPropColumnInfo(PropertyInfo propertyInfo) : base(propertyInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            return "'" + GetValue(obj).ToString() + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            Assign(obj, valueHolder, cell => TimeSpan.Parse(Convert.ToString(cell)));
        }
    }

    #endregion
}
