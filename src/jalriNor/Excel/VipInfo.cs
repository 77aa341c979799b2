using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    /// <summary>
    /// A VIP tier: the player's tier is the highest one whose vip_point the st_vippoint statistic
    /// reaches. The factors scale mission rewards, install times, shop amounts and hold-breath
    /// time.
    /// </summary>
    [Serializable]
    public class VipInfo : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        /// <summary>
        /// e.g. "VIP.2"; the last character is the tier number shown.
        /// </summary>
        [Column(Upgrade = true)]
        public string name;

        [Column(Upgrade = true)]
        public string description;

        /// <summary>
        /// Share of a mission's cash reward added as a bonus, e.g. 0.1 for +10%.
        /// </summary>
        [Column(Upgrade = true)]
        public float mission_extra;

        [Column(Upgrade = true)]
        public string daily_extra_id;

        [Column(Upgrade = true)]
        public int daily_extra_count;

        [Column(Upgrade = true)]
        public string daily_extra_icon;

        /// <summary>
        /// Factor on weapon part install times, e.g. 0.5 halves them.
        /// </summary>
        [Column(Upgrade = true)]
        public float upgrade_cooldown;

        /// <summary>
        /// Factor on bought bucks and gold, e.g. 1.2 for 20% more.
        /// </summary>
        [Column(Upgrade = true)]
        public float diamond_extra;

        /// <summary>
        /// Seconds added to the 3 s hold-breath slow motion.
        /// </summary>
        [Column(Upgrade = true)]
        public float slowmotion_extra;

        [Column(Upgrade = true)]
        public int vip_point;

        /// <summary>
        /// The tier's GameContext condition, e.g. "st_vippoint&lt;22".
        /// </summary>
        [Column(Upgrade = true)]
        public string condition;

        public override bool Equals(object obj)
        {
            return ID.Equals(((VipInfo) obj).ID);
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
