using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Unity
{
    /// <summary>
    /// Combat stats of a spawned person or car, named by SpawnInfo.property_id. A spawn copies hp
    /// into currentHp and loses it to hits; attack is the damage of each of its shots, and rage
    /// sets how long and how densely it fires (0 fires no burst).
    /// </summary>
    [Serializable]
    public class PropertyInfo : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public int hp;

        [Column(Upgrade = true)]
        public int attack;

        [Column(Upgrade = true)]
        public float rage;

        /// <summary>
        /// Hit points left in the running mission; not stored.
        /// </summary>
        [Column(Ignore = true)]
        public int currentHp;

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
