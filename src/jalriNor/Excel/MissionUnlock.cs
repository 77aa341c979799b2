/*
 * Holds one unlock rule. mission_type is the key and is matched against MissionGroup.ID,
 * unlock_condition names the mission that must be done, and lock_describe is a text.
 */
using System;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class MissionUnlock : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string mission_type;

        [Column(Upgrade = true)]
        public string unlock_condition;

        [Column(Upgrade = true)]
        public string lock_describe;

        public override bool Equals(object obj)
        {
            // Equality compares mission_type only. obj must be a MissionUnlock.
            return mission_type.Equals(((MissionUnlock) obj).mission_type);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return mission_type; }
            set { mission_type = value; }
        }

        #endregion
    }
}
