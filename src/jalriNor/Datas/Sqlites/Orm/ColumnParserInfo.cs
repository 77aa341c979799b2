/*
 * Column descriptors for members whose type implements IColumnParser, one for fields and one for
 * properties. Each declares a TEXT column and writes the member as a quoted SQL literal built from
 * its ToString. On read-back it creates a new instance of the member's type and fills it from the
 * cell through FromString. Any read failure is logged, and the member keeps its old value.
 */
using System;
using System.Reflection;
using jalriNor.Devs;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// A field whose type implements IColumnParser: TEXT, written by ToString, read back by
    /// FromString into a new instance of the field's type.
    /// </summary>
    public class ColumnParserInfo : FieldColumnInfo
    {
        public ColumnParserInfo(FieldInfo fieldInfo) : base(fieldInfo)
        {

        }

        public override string GetColType()
        {
            return "TEXT";
        }

        public override string GetStr(object obj)
        {
            object v = fieldInfo.GetValue(obj);
            // Doubling single quotes keeps the literal valid, so O'Neil is written as 'O''Neil'; a
            // null member is written as an empty literal.
            return "'" + ((v == null) ? string.Empty : v.ToString().Replace("'", "''")) + "'";
        }

        public override void SetValue(object obj, ValueHolder valueHolder)
        {
            try
            {
                string colName = ClassParser.GetColumnName(fieldInfo);
                // A member without a column name is skipped.
                if (!string.IsNullOrEmpty(colName))
                {
                    // The member's type needs a parameterless constructor; otherwise
                    // CreateInstance throws and the catch below logs it.
                    IColumnParser v = (IColumnParser)Activator.CreateInstance(fieldInfo.FieldType);
                    // Convert.ToString hands a null cell to FromString as an empty string.
                    v.FromString(Convert.ToString(valueHolder.GetValue(colName)));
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
    /// The property twin of ColumnParserInfo.
    /// </summary>
    public class ColumnPropParserInfo : PropColumnInfo
    {
        public ColumnPropParserInfo(PropertyInfo propertyInfo) : base(propertyInfo)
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
            try
            {
                string colName = ClassParser.GetColumnName(propertyInfo);
                if (!string.IsNullOrEmpty(colName))
                {
                    // The same rules hold as in the field version: a parameterless constructor is
                    // needed, and a null cell arrives as an empty string.
                    IColumnParser v = (IColumnParser)Activator.CreateInstance(propertyInfo.PropertyType);
                    v.FromString(Convert.ToString(valueHolder.GetValue(colName)));
                    propertyInfo.SetValue(obj, v, null);
                }
            }
            catch (Exception e)
            {
                Logger.E(e);
            }
        }
    }
}
