/*
 * Serializable key-value row whose key is the table's primary key column; equality compares keys
 * only, ignoring value.
 */
using jalriNor.Datas.Sqlites.Orm.Attributes;


namespace jalriNor.Excel
{
    [System.Serializable]
    public class DbInfo
    {
        [Column(IsPrimaryKey = true)]
        public string key;

        public string value;

        #region Override Methods

        public override bool Equals(object obj)
        {
            return obj != null && obj is DbInfo && key.Equals(((DbInfo)obj).key);
        }

        #endregion
    }
}
