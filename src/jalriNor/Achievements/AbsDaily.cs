using System;
using System.Globalization;
using UnityEngine;

namespace jalriNor.Achievements
{
    /// <summary>
    /// A login calendar of GetDayCount() days. Each day has a state, and the date of the last
    /// calendar step is kept; both are stored in PlayerPrefs under Key, so they survive restarts.
    /// Subclasses decide when days open and grant the reward in OnReward.
    /// </summary>
    public abstract class AbsDaily
    {
        public enum DailyState
        {
            /// <summary>
            /// Not reached yet, or cleared with the rest of the calendar.
            /// </summary>
            Unavailable = 0,
            /// <summary>
            /// Open and waiting to be claimed.
            /// </summary>
            Available = 1,
            /// <summary>
            /// Claimed.
            /// </summary>
            Rewarded = 2,
        }

        protected AbsDaily()
        {
        }

        public abstract int GetDayCount();

        /// <summary>
        /// Grants the reward of the day at dayIndex (0 is the first day).
        /// </summary>
        public abstract void OnReward(int dayIndex);

        /// <summary>
        /// Prefix of the stored keys; two subclasses with the same type name share one calendar.
        /// </summary>
        protected virtual string Key
        {
            get
            {
                return "D_" + this.GetType().Name;
            }
        }

        #region Dates

        /// <summary>
        /// The stored date, or defaultValue when none has been stored yet.
        /// </summary>
        public DateTime GetLastDateTime(DateTime defaultValue)
        {
            string value = PlayerPrefs.GetString(this.Key + "_LastDate", string.Empty);
            long ticks;
            if (long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks))
            {
                return new DateTime(ticks);
            }
            return defaultValue;
        }

        public void SetLastDateTime(DateTime dateTime)
        {
            // Stored as ticks, so the date reads back exactly, whatever the culture.
            PlayerPrefs.SetString(this.Key + "_LastDate", dateTime.Ticks.ToString(CultureInfo.InvariantCulture));
        }

        #endregion

        #region Day states

        public DailyState GetDailyState(int dayIndex)
        {
            return (DailyState)PlayerPrefs.GetInt(this.Key + "_" + dayIndex, (int)DailyState.Unavailable);
        }

        public void SetDailyState(int dayIndex, DailyState state)
        {
            PlayerPrefs.SetInt(this.Key + "_" + dayIndex, (int)state);
        }

        /// <summary>
        /// Sets every day back to Unavailable.
        /// </summary>
        public void ClearDailyStates()
        {
            for (int i = 0; i < this.GetDayCount(); i++)
            {
                PlayerPrefs.DeleteKey(this.Key + "_" + i);
            }
        }

        /// <summary>
        /// The index of the latest claimed day, or -1 when none has been claimed, so the day after
        /// it is always this plus one.
        /// </summary>
        public int GetLastRewardedDay()
        {
            for (int i = this.GetDayCount() - 1; i >= 0; i--)
            {
                if (this.GetDailyState(i) == DailyState.Rewarded)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// How many days are open and not claimed yet.
        /// </summary>
        public int GetAvailableDayCount()
        {
            int count = 0;
            for (int i = 0; i < this.GetDayCount(); i++)
            {
                if (this.GetDailyState(i) == DailyState.Available)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Claims the day at dayIndex: only an Available day is rewarded, through OnReward, and
        /// then marked Rewarded. Returns whether it was.
        /// </summary>
        public bool RewardOne(int dayIndex)
        {
            if (dayIndex < 0 || dayIndex >= this.GetDayCount())
            {
                return false;
            }

            if (this.GetDailyState(dayIndex) != DailyState.Available)
            {
                return false;
            }

            // The day stays Available if OnReward throws, so the claim can be tried again.
            this.OnReward(dayIndex);
            this.SetDailyState(dayIndex, DailyState.Rewarded);
            return true;
        }

        #endregion
    }
}
