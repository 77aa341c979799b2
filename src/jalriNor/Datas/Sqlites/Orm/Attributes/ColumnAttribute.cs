using System;

namespace jalriNor.Datas.Sqlites.Orm.Attributes
{
    /// <summary>
    /// 标识变量在数据表中的名字、是否为主键，是否忽略该字段
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public class ColumnAttribute : System.Attribute
    {
        public ColumnAttribute() { }
        /// <summary>
        /// 是否忽略该字段，如果设置将忽略该字段
        /// </summary>
        public bool Ignore = false;

        /// <summary>
        /// Not read by the shown mapping code.
        /// </summary>
        public bool Upgrade = false;
        /// <summary>
        /// 设置数据列的名字
        /// </summary>
        public string Name {
            get;
            set;
        }
        
        /// <summary>
        /// 是否主键
        /// Condition 设置了 PRIMARY KEY 时 IsPrimaryKey 可以什么都不做
        /// </summary>
        public bool IsPrimaryKey {
            // A column counts as the key if this is set or if Condition contains "primary key" in
            // any letter case.
            get;
            set;
        }

        /// <summary>
        /// 列的条件
        /// 建表时
        /// 可以设置主键，自动增长，索引等
        /// 如果主键需要设置自动增长是，建议使用PRIMARY KEY AUTOINCREMENT，而不是PRIMARY KEY AUTO_INCREMENT。SQLite 不认识 AUTO_INCREMENT。
        /// </summary>
        public string Condition {
            // Copied into column definitions as written; when IsPrimaryKey is set and this is
            // empty, GetColumnConditions emits "PRIMARY KEY" instead.
            get;
            set;
        }
    }
}
