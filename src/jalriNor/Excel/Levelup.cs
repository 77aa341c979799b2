/*
 * Holds one row per level, keyed by ID through DataId for the ORM. Each row has a level, exp, hp,
 * a type string with a count, and a rank.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class Levelup : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public int level;

        [Column(Upgrade = true)]
        public int exp;

        [Column(Upgrade = true)]
        public int hp;

        [Column(Upgrade = true)]
        public string type;

        [Column(Upgrade = true)]
        public int count;

        [Column(Upgrade = true)]
        public string rank;

        public override bool Equals(object obj)
        {
            // Rows are equal when their ID strings are equal. obj must be a Levelup for the cast
            // to succeed.
            return ID.Equals(((Levelup) obj).ID);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        #endregion
    }
}
