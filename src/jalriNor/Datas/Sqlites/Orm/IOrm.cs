using System.Collections.Generic;

namespace jalriNor.Datas.Sqlites.Orm
{
    /// <summary>
    /// Table-level access by row class: the table is named after the class (ClassParser) and its
    /// columns are the class's column fields and properties.
    /// </summary>
    public interface IOrm
    {
        bool IsTableExist<T>();

        /// <summary>
        /// Creates the table when it is missing; an existing table is left as it is.
        /// </summary>
        void CreateTable<T>();

        /// <summary>
        /// Every row as a new T, in rowid order.
        /// </summary>
        List<T> SelectAll<T>();

        /// <summary>
        /// Writes the row, replacing any row with the same key.
        /// </summary>
        void InsertOrUpdate<T>(T t);
    }
}
