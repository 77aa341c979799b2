/*
 * Attribute that tags a field or property with a public integer Index, which is zero unless set.
 */
using System;

namespace jalriNor.Datas.Sqlites.Orm.Attributes
{
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ExcelColumnAttribute : System.Attribute
    {
        public ExcelColumnAttribute() { }

        public int Index;
    }
}
