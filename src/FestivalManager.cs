/*
 * Finds the first festival with an event that is available at the server time held in serverNow,
 * and starts that festival's limited offers along the way. It also computes Easter Sunday for a
 * given year.
 */
using System;
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Excel;

public class FestivalManager : Singleton<FestivalManager>
{
    public DateTime serverNow;

    public FestivalInfo GetAvailableFestival()
    {
        List<FestivalInfo> festivalInfos = GameData.Instance.GetFestivalInfos();
        for (int i = 0; i < festivalInfos.Count; i++)
        {
            FestivalInfo festivalInfo = festivalInfos[i];
            string[] eventIds = festivalInfo.event_ids.Split(new char[] { ',' });
            foreach (string eventId in eventIds)
            {
                EventInfo eventInfo = GameData.Instance.GetEventInfo(eventId);
                // Festivals are checked in list order and events in the order of the comma list;
                // the first available event ends the search.
                if (eventInfo == null || !eventInfo.IsAvailable(serverNow))
                    continue;
                // 把 Lto 弄出来
                List<LtoInfo> ltoInfos = GameData.Instance.GetLtoInfos(festivalInfo);
                for (int j = 0; j < ltoInfos.Count; j++)
                {
                    LtoInfo ltoInfo = ltoInfos[j];
                    // Offers that are already running, or whose weapon is owned, are left alone,
                    // so repeated calls do not start them again.
                    if (ltoInfo.IsWeaponOwned() || ltoInfo.is_offering)
                        continue;
                    ltoInfo.Init();
                    ltoInfo.Offering(true);
                }
                return festivalInfo;
            }
        }
        return null;
    }

    public List<LtoInfo> GetAvailableLtoInfos()
    {
        FestivalInfo festivalInfo = GetAvailableFestival();
        // When no festival is available, null is handed to GetLtoInfos.
        return GameData.Instance.GetLtoInfos(festivalInfo);
    }

    public void FromSever(long seconds)
    {
        // Until this runs, serverNow holds the default DateTime value.
        serverNow = TimeProvider.GetFromTime().AddSeconds(seconds);
    }

    public static DateTime GetEasterSunday(int year)
    {
        int day = 0;
        int month = 0;
        int g = year % 19;
        int c = year / 100;
        int h = (c - (c / 4) - ((8 * c + 13) / 25) + 19 * g + 15) % 30;
        int i = h - (h / 28) * (1 - (h / 28) * (29 / (h + 1)) * ((21 - g) / 11));
        day = i - ((year + (year / 4) + i + 2 - c + (c / 4)) % 7) + 28;
        month = 3;
        // The day is counted from the start of March, so a value of 35 becomes day 4 of month 4.
        if (day > 31)
        {
            month += 1;
            day -= 31;
        }
        return new DateTime(year, month, day);
    }
}
