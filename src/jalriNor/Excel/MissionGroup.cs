/*
 * Holds one mission group row: a title, info, icon, size text, a group number and download URLs.
 * IsUnlock decides whether the group is open by combining the MissionUnlock table with the done
 * state of one mission.
 */
using System;
using System.Collections.Generic;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;

namespace jalriNor.Excel
{
    [Serializable]
    public class MissionGroup : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public string group_title;

        [Column(Upgrade = true)]
        public string group_info;

        [Column(Upgrade = true)]
        public string group_icon;

        [Column(Upgrade = true)]
        public string group_size;

        [Column(Upgrade = true)]
        public int mission_group;

        /// <summary>
        /// MissionInfo only checks whether this is empty, to decide whether the group's asset
        /// bundles need downloading.
        /// </summary>
        [Column(Upgrade = true)]
        public string download_urls;

        public override bool Equals(object obj)
        {
            return ID.Equals(((MissionGroup) obj).ID);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        #endregion

        public bool IsUnlock()
        {
            // Loads the whole MissionUnlock table on each call. The first row whose mission_type
            // equals this ID decides: the group is unlocked when the mission named by its
            // unlock_condition is done. With no such row the group is unlocked. GetMissionInfo
            // must find that mission, since its result is read directly.
            List<MissionUnlock> missionUnlocks = GameData.Instance.SelectAll<MissionUnlock>();
            for (int i = 0; i < missionUnlocks.Count; i++)
            {
                MissionUnlock missionUnlock = missionUnlocks[i];
                if (missionUnlock.mission_type.Equals(ID))
                {
                    return GameData.Instance.GetMissionInfo(missionUnlock.unlock_condition).is_done;
                }
            }
            return true;
        }
    }
}
