/*
 * Describes a paint for one weapon: its stat bonuses, a resource, an accessory and a time value.
 * Availability comes from a background timer keyed by ID if one exists, and otherwise from the
 * recharge flag or the count of the ItemInfo with the same ID, which Cost decrements. Install and
 * Uninstall record the choice per weapon in GameData. The GetPart methods pick out the non-zero
 * stats, each with a fixed icon.
 */
using System;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Legion;
using jalriNor.Unity;

namespace jalriNor.Excel
{
    [Serializable]
    public class PaintInfo : IDataItem<string>
    {
        [Column(IsPrimaryKey = true)]
        public string ID;

        [Column(Upgrade = true)]
        public string weapon_id;

        [Column(Upgrade = true)]
        public int paint_order;

        [Column(Upgrade = true)]
        public string res_id;

        [Column(Upgrade = true)]
        public string accessory;

        [Column(Upgrade = true)]
        public int rating_init;

        [Column(Upgrade = true)]
        public int damage;

        [Column(Upgrade = true)]
        public int reload;

        [Column(Upgrade = true)]
        public int zoom;

        [Column(Upgrade = true)]
        public int stability;

        [Column(Upgrade = true)]
        public int cart;

        [Column(Upgrade = true)]
        public int time;

        /// <summary>
        /// time_left, install and recharge carry no Column attribute. recharge makes IsAavailable
        /// return true when no timer exists.
        /// </summary>
        public int time_left;

        public bool install;

        public bool recharge;

        [Column(Ignore = true)]
        public TimeProvider.BgTimer bgTimer;

        /// <summary>
        /// Built on the first GetPartInfo call and reused after that, so later changes to the stat
        /// fields are not reflected.
        /// </summary>
        [Column(Ignore = true)]
        private List<PartInfo> partInfos;

        public override bool Equals(object obj)
        {
            return ID.Equals(((PaintInfo) obj).ID);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return ID; }
            set { ID = value; }
        }

        #endregion

        public void TriggerTime()
        {
            // Starts or refreshes the timer named by ID only for a positive time. A zero or
            // negative time leaves any timer alone.
            if (time > 0)
            {
                SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer(ID, time, 0, 0, string.Empty);
            }
        }

        public bool IsAavailable()
        {
            // Timer lookups here use the Legion singleton, while TriggerTime writes through
            // TimeProvider. With a timer, the paint is available only while the timer's time is
            // still after the current UTC time, and recharge and the item count are then ignored.
            bgTimer = Singleton<DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return (bgTimer.time - DateTime.UtcNow).TotalSeconds > 0;
            }
            if (recharge)
            {
                return true;
            }
            // Without a timer or recharge, the paint needs an ItemInfo with the same ID and a
            // positive count.
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            return itemInfo != null && itemInfo.count > 0;
        }

        public bool IsNeedRecharge()
        {
            // Mirrors IsAavailable but ignores recharge. An expired timer, a missing item, or a
            // count of zero or less means a recharge is needed.
            bgTimer = Singleton<DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return !((bgTimer.time - DateTime.UtcNow).TotalSeconds > 0);
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            return itemInfo == null || !(itemInfo.count > 0);
        }

        public void Install()
        {
            // GameData stores the paint ID per weapon. Uninstall stores an empty string for the
            // same weapon.
            GameData.Instance.InstallPaintInfo(weapon_id, ID);
        }

        public void Uninstall()
        {
            GameData.Instance.InstallPaintInfo(weapon_id, string.Empty);
        }

        public void Cost()
        {
            // The item with this ID must exist, since it is read without a check. The count never
            // goes below zero and is saved only when it changes.
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if (itemInfo.count > 0)
            {
                itemInfo.count--;
                GameData.Instance.Update(itemInfo);
            }
        }

        public string GetInfo()
        {
            // Shows the timer's text if a timer exists. Otherwise it shows the item count followed
            // by a fixed label, or an empty string if the item is missing.
            bgTimer = Singleton<DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if (itemInfo != null)
            {
                return itemInfo.count + " 任务结束";
            }
            return string.Empty;
        }

        public string GetInfoShort2()
        {
            // Returns a fixed label and reads no state.
            return "5 个任务";
        }

        public string GetInfoShort()
        {
            // Same order as GetInfo, with a shorter label after the count.
            bgTimer = Singleton<DoodleLegion>.Instance.GetBgTimer(ID);
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            ItemInfo itemInfo = GameData.Instance.GetItemInfo(ID);
            if (itemInfo != null)
            {
                return itemInfo.count + " 个";
            }
            return string.Empty;
        }


        public string GetPartIcon1()
        {
            // These read the first or second non-zero stat. GetPartInfo returns null when fewer
            // exist and the result is used directly, so the paint needs at least that many
            // positive stats.
            return GetPartInfo(1).icon;
        }

        public string GetPartIcon2()
        {
            return GetPartInfo(2).icon;
        }

        public int GetPartValue1()
        {
            return GetPartInfo(1).value;
        }

        public int GetPartValue2()
        {
            return GetPartInfo(2).value;
        }

        public PartInfo GetPartInfo(int c)
        {
            if (partInfos == null)
            {
                partInfos = new List<PartInfo>();
                // The order damage, reload, zoom, stability, cart decides which stat counts as
                // first and second.
                partInfos.Add(new PartInfo(damage, "UI/2_all_01.gunstyle_05"));
                partInfos.Add(new PartInfo(reload, "UI/2_all_01.gunstyle_03"));
                partInfos.Add(new PartInfo(zoom, "UI/2_all_01.gunstyle_02"));
                partInfos.Add(new PartInfo(stability, "UI/2_all_01.gunstyle_04"));
                partInfos.Add(new PartInfo(cart, "UI/2_all_01.gunstyle_01"));
            }
            return GetPartInfo(partInfos, c);
        }

        /// <summary>
        /// Counts entries with a positive value and returns the one where that count reaches c. For
        /// example, damage 0, reload 5 and zoom 3 give reload for c = 1 and zoom for c = 2; c = 3
        /// gives null if stability and cart are 0. For c of 0 or less, the first entry is returned
        /// whatever its value.
        /// </summary>
        public PartInfo GetPartInfo(List<PartInfo> partInfos, int c)
        {
            int count = 0;
            for (int i = 0; i < partInfos.Count; i++)
            {
                PartInfo partInfo = partInfos[i];
                if (partInfo.value > 0)
                {
                    count++;
                }
                if (count >= c)
                {
                    return partInfo;
                }
            }
            return null;
        }

        public class PartInfo
        {
            public PartInfo(int value, string icon)
            {
                this.value = value;
                this.icon = icon;
            }

            public int value;

            public string icon;
        }
    }
}
