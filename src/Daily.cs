/*
 * Seven-day daily check-in built on AbsDaily. FromServer compares server time with the stored last
 * check-in date to advance, restart or keep the streak, and sets show when a reward can be
 * claimed. Daily reset side effects run through a throttled helper, and OnReward grants the
 * configured item.
 */
using System;
using UnityEngine;
using jalriNor.Achievements;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Unity;

public class Daily : AbsDaily
{
    #region Variables

    public bool canReset;

    public bool show;

    private float lastFromServerTime;
    /// <summary>
    /// Starts below -180 so that the first reset passes the 180-second throttle: at startup 0 -
    /// (-181) = 181 &gt; 180.
    /// </summary>
    private float lastResetTime = -181f;

    #endregion //Variables

    #region Override Methods

    public override int GetDayCount()
    {
        return 7;
    }

    /// <summary>
    /// dayIndex selects a DailyRewardInfo row in table order, so it must be below the row count.
    /// </summary>
    public override void OnReward(int dayIndex)
    {
        var dailyRewards = GameData.Instance.SelectAll<DailyRewardInfo>();
        var dailyReward = dailyRewards[dayIndex];
        GameData.Instance.UpdateItemInfo(dailyReward.GetRewardId(), dailyReward.GetRewardCount(), true);
    }

    #endregion //Override Methods

    #region Logic Methods

    public bool FromServer(long seconds)
    {
        if (!canReset)
        {
            return false;
        }

        show = false;

        // seconds is an offset from TimeProvider's base time. yesterday is the same instant 86400
        // seconds earlier, and both are then truncated to midnight.
        DateTime today = TimeProvider.GetFromTime().AddSeconds(seconds);
        DateTime yesterday = TimeProvider.GetFromTime().AddSeconds(seconds - 24 * 60 * 60);

        DateTime actualToday = new DateTime(today.Year, today.Month, today.Day, 0, 0, 0);
        DateTime actualYeaterday = new DateTime(yesterday.Year, yesterday.Month, yesterday.Day, 0, 0, 0);
        // The span runs from the exact current time, not midnight, and is truncated to whole days.
        // With a last date of Monday 00:00, Tuesday 15:00 gives 1.6 days, counted as 1, and
        // Wednesday 01:00 gives 2.04, counted as 2.
        TimeSpan timeSpan = today - GetLastDateTime(actualYeaterday);
        if ((int)timeSpan.TotalDays == 1)
        {
            // 计算下一天
            int nextDayIndex = GetLastRewardedDay() + 1;
            // After day index 6 the cycle starts over at day 0.
            if (nextDayIndex >= GetDayCount())
            {
                // 7天后清除签到记录
                ClearDailyStates();
                SetDailyState(0, DailyState.Available);
                ResetDailyAssociate();
            }
            else
            {
                SetDailyState(nextDayIndex, DailyState.Available);
                ResetDailyAssociate();
            }
            show = true;
            SetLastDateTime(actualToday);
        }
        else if ((int)timeSpan.TotalDays > 1)
        {
            // 间断时间永久清除
            ClearDailyStates();
            SetDailyState(0, DailyState.Available);
            show = true;
            SetLastDateTime(actualToday);
            ResetDailyAssociate();
        }
        else if (GetAvailableDayCount() >= 1)
        {
            // 判断当天签到奖励是否已领取
            show = true;
        }

        return show;
    }

    private void ResetDailyAssociate()
    {
        // Resets run at most once per 180 seconds of real time, and only while canReset is set.
        if (canReset && UnityEngine.Time.realtimeSinceStartup - lastResetTime > 180f)
        {
            lastResetTime = UnityEngine.Time.realtimeSinceStartup;
            GameData.Instance.ResetDailyChallenge();
            GameData.Instance.ResetDailyMission();
            GameData.Instance.ResetDailyGuideInfos();
            GameContext.Instance.st_first_dailyreward = false;
            GameContext.Instance.daily_mission_played = 0;
            GameContext.Instance.daily_mission_complete = false;
            GameContext.Instance.SetKvPref("VIP_REWARDED", false);
            GameContext.Instance.SetKvPref("TMP_OPEN", 1);
            UnityAds.Instance.Reset();
        }
    }

    #endregion //Logic Methods


}
