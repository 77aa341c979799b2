/*
 * Holds one row of the gold-pack table, keyed by id, which DataId exposes to the ORM's IDataItem
 * contract. Each row has a dollar price string, an amount, an icon, an ad-free flag and VIP
 * points.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class Golds : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string id;

        [Column(Upgrade = true)]
        public string price_dollars;

        [Column(Upgrade = true)]
        public int count;

        [Column(Upgrade = true)]
        public string icon;

        [Column(Upgrade = true)]
        public bool adfree;

        [Column(Upgrade = true)]
        public int vip_point;

        public override bool Equals(object obj)
        {
            // Equality rests on id alone. obj is cast straight to Golds, so it must be a Golds
            // with a non-null id.
            return id.Equals(((Golds) obj).id);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return id; }
            set { id = value; }
        }

        #endregion
    }
}
