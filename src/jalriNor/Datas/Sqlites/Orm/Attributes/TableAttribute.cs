/*
 * Class attribute whose Name gives the table name. ClassParser falls back to the runtime class
 * name when Name is null or empty.
 */
using System;


namespace jalriNor.Datas.Sqlites.Orm.Attributes
{
    /// <summary>
    /// 将类标识为数据库表
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TableAttribute : System.Attribute
    {
        public TableAttribute() { }
        /// <summary>
        /// 数据表名
        /// 如果没有标识则使用类名作为表名
        /// </summary>
        public string Name { get; set; }
    }
}
