using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    /// <summary>
    /// One item of a pack: item_count of item_id (an ItemInfo, WeaponInfo or PaintInfo ID) given
    /// with the pack whose LtoInfo key is key.
    /// </summary>
    [Serializable]
    public class RewardInfo : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public string item_id;

        [Column(Upgrade = true)]
        public int item_count;

        [Column(Upgrade = true)]
        public string key;

        public override bool Equals(object obj)
        {
            return ID.Equals(((RewardInfo) obj).ID);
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
