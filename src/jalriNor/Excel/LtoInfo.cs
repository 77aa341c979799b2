/*
 * Describes a timed offer and ties it to a background timer named "TIMER_LTO_" plus the key. Init
 * restores that timer once per object after loading. Offering switches the offer on or off, adds
 * or removes the timer and saves the row through GameData, and GetTimeStr reads the timer's text.
 * IsWeaponOwned checks the weapons GameData links to this offer's key.
 */
using System;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Datas.Sqlites.Orm;
using jalriNor.Datas.Sqlites.Orm.Attributes;
using jalriNor.Unity;

namespace jalriNor.Excel
{
    [Serializable]
    public class LtoInfo : IDataItem<string>
    {
        public const int TYPE_MISSION = 1;

        public const int TYPE_48H = 2;

        public const int TYPE_DAILY = 3;

        public const int TYPE_WEAPON = 4;

        public const int TYPE_ONCE = 5;

        public const string TRIGGER_48H = "48H";
    
        [Column(IsPrimaryKey = true)]
        public string key;

        [Column(Upgrade = true)]
        public string name;

        [Column(Upgrade = true)]
        public string description;

        [Column(Upgrade = true)]
        public int time;

        [Column(Upgrade = true)]
        public int type;

        [Column(Upgrade = true)]
        public string price;

        [Column(Upgrade = true)]
        public float price_count;

        [Column(Upgrade = true)]
        public string discount;

        [Column(Upgrade = true)]
        public int vip_point;

        [Column(Upgrade = true)]
        public string trigger;

        [Column(Upgrade = true)]
        public string icon;

        [Column(Upgrade = true)]
        public bool is_offering;

        /// <summary>
        /// Not persisted. It is set by Init or Offering, and cleared when Offering(false) runs on
        /// an offer that is not TYPE_ONCE.
        /// </summary>
        [Column(Ignore = true)]
        public TimeProvider.BgTimer bgTimer;

        /// <summary>
        /// Guards Init so the timer lookup runs only on the first call for this object.
        /// </summary>
        [Column(Ignore = true)]
        private bool inited;

        public override bool Equals(object obj)
        {
            return key.Equals(((LtoInfo) obj).key);
        }

        #region IIData

        [Column(Ignore = true)]
        public virtual string DataId
        {
            get { return key; }
            set { key = value; }
        }

        #endregion

        public void Init()
        {
            if (!inited)
            {
                inited = true;
                // An offer saved as active whose timer no longer exists gets a new timer through
                // Offering(true), which also saves the row.
                if (is_offering)
                {
                    bgTimer = SingletonScript<TimeProvider>.Instance.GetBgTimer("TIMER_LTO_" + key);
                    if (bgTimer == null)
                    {
                        Offering(true);
                    }
                }
            }
        }

        public void Offering(bool offering)
        {
            is_offering = offering;
            // TYPE_ONCE offers get no timer from Offering, so for them only the flag changes.
            if (type != TYPE_ONCE)
            {
                if (offering)
                {
                    // The timer name must match the one Init looks up. time, two zeros and trigger
                    // are handed to the timer unchanged.
                    bgTimer = SingletonScript<TimeProvider>.Instance.AddOrUpdateBgTimer("TIMER_LTO_" + key, time, 0, 0, trigger);
                }
                else
                {
                    SingletonScript<TimeProvider>.Instance.RemoveBgTimer("TIMER_LTO_" + key);
                    bgTimer = null;
                }
            }
            // The row is saved in every case, including TYPE_ONCE offers.
            GameData.Instance.Update(this);
        }

        public string GetTimeStr()
        {
            if (bgTimer != null)
            {
                return bgTimer.GetTimeStr();
            }
            // Without a timer the result is an empty string, not null.
            return string.Empty;
        }

        public bool IsWeaponOwned()
        {
            List<WeaponInfo> weaponInfos = GameData.Instance.GetWeaponInfosByLtoKey(key);
            // An offer with no linked weapons counts as not owned. Otherwise every linked weapon
            // must be owned, so two owned weapons and one unowned give false.
            if (weaponInfos.Count == 0)
            {
                return false;
            }
            bool owned = true;
            for (int i = 0; i < weaponInfos.Count; i++)
            {
                owned &= weaponInfos[i].IsOwned();
            }
            return owned;
        }
    }
}
