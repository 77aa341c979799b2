/*
 * Drives the whole program through GameRun to check three things against server time: the daily
 * login calendar, the guide hints with the offers they lead to, and the festival events. Each test
 * starts the program, taps widgets by path with Player.Program.Run, and waits with
 * GameRun.RunUntil for a screen state or a visible widget, within a limit. Shows, Visible and
 * Count come from GameRun through the static import. Server times are passed as seconds from
 * TimeProvider's start time, built by Seconds. Done marks missions finished in GameData, and the
 * hint conditions depend on them.
 */
using System;
using jalriNor.Achievements;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// The daily login calendar with the platform's server time, guide hints with their offers, and
    /// festival events.
    /// </summary>
    public class DailyTests
    {
        /// <summary>
        /// Whole seconds from TimeProvider.GetFromTime() to the given UTC time, cut toward zero by
        /// the cast; a time exactly one day after that start gives 86400. FromServer, FromSever and
        /// OnGetServerTime all get times in this form here.
        /// </summary>
        static long Seconds(DateTime utc) { return (long)(utc - TimeProvider.GetFromTime()).TotalSeconds; }

        /// <summary>
        /// Starts the game past the MainPlay tutorial, with today's calendar day already taken, and
        /// runs it past its first 5 s, before which no screen shows a hint.
        /// </summary>
        static void StartWithTodaysRewardTaken()
        {
            // These prefs are written before StartProgram so that the started program finds them:
            // the MainPlay tutorial counts as done, the calendar's last date is today's UTC
            // midnight in ticks, and day 0 is already Rewarded.
            PlayerPrefs.SetInt("T_MainPlay", 1);
            PlayerPrefs.SetString("D_Daily_LastDate", DateTime.UtcNow.Date.Ticks.ToString());
            PlayerPrefs.SetInt("D_Daily_0", (int)AbsDaily.DailyState.Rewarded);
            GameRun.StartProgram();
            Later();
        }

        /// <summary>
        /// GetMissionInfo's result is used without a null check, so each id must name a seeded
        /// mission; Update writes the change back so that later reads see it.
        /// </summary>
        static void Done(params string[] missionIds)
        {
            foreach (string id in missionIds)
            {
                MissionInfo missionInfo = GameData.Instance.GetMissionInfo(id);
                missionInfo.is_done = true;
                GameData.Instance.Update(missionInfo);
            }
        }

        /// <summary>Lets more than the 5 s between two hint checks pass.</summary>
        static void Later()
        {
            // Counts real time since startup, not game time, and waits for 5.5 s, half a second
            // past the 5 s gap, with a limit of 10 for RunUntil.
            float start = Time.realtimeSinceStartup;
            GameRun.RunUntil(() => Time.realtimeSinceStartup > start + 5.5f, 10);
        }

        [Fact]
        public void TheCalendarShowsAtTheStartPaysOneClaimADayAndOpensTheNextDayOnTheNextDay()
        {
            using (GameRun run = new GameRun())
            {
                // Only the tutorial flag is set and the calendar prefs are left alone, so day 0 is
                // expected to be Available once the calendar shows.
                PlayerPrefs.SetInt("T_MainPlay", 1);
                GameRun.EndProgram();
                Player.Program.Start();
                // The ServerTime component lives on an object kept across scene loads, and the
                // calendar screen is awaited for up to 30 only after it is added.
                UnityEngine.Object.DontDestroyOnLoad(new GameObject("_Platform").AddComponent<Player.ServerTime>().gameObject);
                Assert.True(GameRun.RunUntil(() => Shows<DailyState>(), 30));
                Daily daily = Global.Instance.daily;
                Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(0));

                // The first claim pays day 0: the reward screen shows, item01 reaches 3600 and the
                // game day becomes 1.
                Player.Program.Run("tap DailyRewardInfo000/dailybonus_01_claimbtn91");
                Assert.True(GameRun.RunUntil(() => Shows<RewardState>(), 5));
                Assert.Equal(3600, Count("item01"));
                Assert.Equal(1, GameContext.Instance.st_game_day);
                Player.Program.Run("tap reward_01_close");
                Assert.True(GameRun.RunUntil(() => Shows<DailyState>(), 5));
                // Tapping the same claim button again pays nothing: the player info screen with
                // its VIP panel shows instead, and item01 and the game day keep their values.
                Player.Program.Run("tap DailyRewardInfo000/dailybonus_01_claimbtn91");
                Assert.True(GameRun.RunUntil(() => Shows<PlayerInfoState>(), 5));
                Assert.True(Visible("VIPpanel"));
                Assert.Equal(3600, Count("item01"));
                Assert.Equal(1, GameContext.Instance.st_game_day);

                // The next day: a new start, and the platform's time a day on.
                GameRun.StartProgram();
                // Blanking both prefs lets the asserts below tell that the new day filled them
                // again.
                GameContext.Instance.SetKvPref<string>("DAILY_CHALLENGES", string.Empty);
                GameContext.Instance.SetKvPref<string>("DAILY_MISSION", string.Empty);
                // A server time one day ahead, as a decimal string of seconds from TimeProvider's
                // start, gives the platform's answer for the next day.
                UnityHandler.Instance.OnGetServerTime(Seconds(DateTime.UtcNow.AddDays(1)).ToString());
                Assert.True(GameRun.RunUntil(() => Shows<DailyState>(), 5));
                daily = Global.Instance.daily;
                // Day index 1 being Available shows that the calendar moved one day on instead of
                // restarting.
                Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(1));
                Assert.NotEqual(string.Empty, GameContext.Instance.GetKvPref<string>("DAILY_CHALLENGES"));
                Assert.NotEqual(string.Empty, GameContext.Instance.GetKvPref<string>("DAILY_MISSION"));
                Player.Program.Run("tap dailybonus_01_close");
                Assert.True(GameRun.RunUntil(() => Shows<MainState>(), 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheCalendarOpensTheNextDayAfterMidnightAndRestartsAfterAGapOrTheSeventhDay()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                Daily daily = Global.Instance.daily;
                // The stored day is a UTC midnight, so each server time below is an offset that
                // falls on one side or the other of a day boundary.
                DateTime day = new DateTime(2030, 5, 1, 0, 0, 0, DateTimeKind.Utc);
                daily.ClearDailyStates();
                daily.SetDailyState(0, AbsDaily.DailyState.Rewarded);
                daily.SetLastDateTime(day);

                // 23 h 59 min after the stored midnight is still the same day, so FromServer
                // returns false and no day opens.
                Assert.False(daily.FromServer(Seconds(day.AddMinutes(24 * 60 - 1))));
                Assert.Equal(0, daily.GetAvailableDayCount());
                // One minute past the next midnight opens day 1, and the stored last date becomes
                // that midnight, not the time given.
                Assert.True(daily.FromServer(Seconds(day.AddDays(1).AddMinutes(1))));
                Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(1));
                Assert.Equal(day.AddDays(1), daily.GetLastDateTime(DateTime.MinValue));
                // Later the same day the open day is shown again, and nothing more opens.
                Assert.True(daily.FromServer(Seconds(day.AddDays(1).AddHours(20))));
                Assert.Equal(1, daily.GetAvailableDayCount());
                // The open day pays once; a second claim of it returns false.
                Assert.True(daily.RewardOne(1));
                Assert.False(daily.RewardOne(1));

                // A whole day missed: the calendar starts again at its first day.
                Assert.True(daily.FromServer(Seconds(day.AddDays(3).AddMinutes(1))));
                Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(0));
                Assert.Equal(AbsDaily.DailyState.Unavailable, daily.GetDailyState(1));
                Assert.Equal(1, daily.GetAvailableDayCount());

                // The day after the seventh day starts it again too.
                for (int i = 0; i < daily.GetDayCount(); i++)
                    daily.SetDailyState(i, AbsDaily.DailyState.Rewarded);
                daily.SetLastDateTime(day.AddDays(10));
                // Five hours into day 11: day 0 opens again and day index 6 goes back to
                // Unavailable.
                Assert.True(daily.FromServer(Seconds(day.AddDays(11).AddHours(5))));
                Assert.Equal(AbsDaily.DailyState.Available, daily.GetDailyState(0));
                Assert.Equal(AbsDaily.DailyState.Unavailable, daily.GetDailyState(6));
                Assert.Equal(1, daily.GetAvailableDayCount());
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void ARedPointMarksAGuidedButtonUntilItIsTapped()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                // MissionInfo_05 is among these missions; the reuse test below shows it is what
                // the red point of guide 29.0 waits for.
                Done("MissionInfo_01", "MissionInfo_02", "MissionInfo_add01", "MissionInfo_05");
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MissionState>(), 5));
                // The wait on the mission screen passes the gap between hint checks before the
                // test goes back to the menu.
                Later();
                Player.Program.Run("tap main_backbutton");
                // The red point is a cloned object under the weapon button, hence the (Clone) in
                // its path.
                Assert.True(GameRun.RunUntil(() => Shows<MainState>() && Visible("main_weaponbutton/redpoint(Clone)"), 5));

                Player.Program.Run("tap main_weaponbutton");
                Assert.True(GameData.Instance.SelectAll<GuideInfo>().Find(g => g.id == "29.0").isDone);
                GameRun.EndProgram();
                // Clearing GameData and starting again makes the check below read 29.0 back from
                // the database, so the tap is kept across starts.
                GameData.Clear();
                GameRun.StartProgram();
                Assert.True(GameData.Instance.SelectAll<GuideInfo>().Find(g => g.id == "29.0").isDone);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void APackHintOffersItsPackItsTutorialLeadsToARifleAndItsActionToTheShop()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                // With MissionInfo_itemtutorial_01 also done, tapping play is expected to bring up
                // the pack hint's guide screen with its tutorial action.
                Done("MissionInfo_01", "MissionInfo_02", "MissionInfo_add01", "MissionInfo_itemtutorial_01");
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Manager.CurrentState is GuideState && Visible("tutorial_panel/guide_01_action/guide_01_action01"), 5));
                // Showing the hint puts its pack, Newbee_01, on offer.
                Assert.True(GameData.Instance.GetLtoInfoByKey("Newbee_01").is_offering);
                Player.Program.Run("tap tutorial_panel/guide_01_action/guide_01_action01");
                Assert.True(GameRun.RunUntil(() => Shows<WeaponSelectState>(), 5));
                // The action leads to the weapon list and marks the GuideBuyWeapon tutorial step
                // done.
                Assert.True(SniperTutorialManager.Instance.GetOrNew<GuideBuyWeapon>().IsDone);

                // The next pack hint, with the tutorial behind the player: its action opens the shop.
                Done("MissionInfo_03");
                // A new start with MissionInfo_03 done, then the hint delay, brings the next pack
                // hint, Treasure_Luxury_01, and its action opens the payment screen.
                GameRun.StartProgram();
                Later();
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Shows<GuideState>(), 5));
                Assert.True(GameData.Instance.GetLtoInfoByKey("Treasure_Luxury_01").is_offering);
                Player.Program.Run("tap guide_01_action01");
                Assert.True(GameRun.RunUntil(() => Shows<PaymentState>(), 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AWeaponHintOffersTheWeaponAndTheOneTimeOfferSellsItAt70PercentOff()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                Done("MissionInfo_01", "MissionInfo_02", "MissionInfo_add01");
                // Today's daily weapon and a finished daily mission are the conditions for the
                // weapon hint, guide 24.0 in the reuse test.
                GameContext.Instance.daily_weapon_id = "WeaponInfo_12";
                GameContext.Instance.daily_mission_complete = true;
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Shows<RecommendWeaponState>(), 5));
                Player.Program.Run("tap recommend_01_okbtn");
                Assert.True(GameRun.RunUntil(() => Shows<WeaponSelectState>(), 5));

                Done("MissionInfo_add05");
                // Another mission done and the daily mission no longer finished turn off the
                // weapon hint; the next play tap is then expected to bring the one-time offer.
                GameContext.Instance.daily_mission_complete = false;
                // The main menu's training hint is behind the player.
                GameData.Instance.TriggerGuideInfo(GameData.Instance.SelectAll<GuideInfo>().Find(g => g.id == "33.0"));
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MissionState>(), 5));
                Later();
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MainState>(), 5));
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Shows<OneTimeOfferState>(), 5));
                Assert.Equal("44", Player.Program.FindActive("onetimeoffer_01_oklabel").GetComponent<UILabel>().text);
                // Closing the offer asks for a choice first, and continuing goes back to the same
                // offer.
                Player.Program.Run("tap onetimeoffer_01_close");
                Assert.True(GameRun.RunUntil(() => Shows<OneTimeOfferChoiceState>(), 5));
                Player.Program.Run("tap onetimeofferchoice_01_continuebtn");
                Assert.True(GameRun.RunUntil(() => Shows<OneTimeOfferState>(), 5));
                // Short of gold: the gold shop, and the offer again once back.
                Player.Program.Run("tap onetimeoffer_01_okbtn");
                Assert.True(GameRun.RunUntil(() => Shows<PaymentState>(), 5));
                // Leaving the shop goes back to the offer, not to the menu.
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<OneTimeOfferState>(), 5));
                // UpdateItemInfo adds 50 item02. With that much the ok button buys WeaponInfo_27
                // and opens the weapon list, and 6 item02 remain.
                GameData.Instance.UpdateItemInfo("item02", 50);
                Player.Program.Run("tap onetimeoffer_01_okbtn");
                Assert.True(GameRun.RunUntil(() => Shows<WeaponSelectState>(), 5));
                Assert.Equal(1, Count("WeaponInfo_27"));
                Assert.Equal(6, Count("item02"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AHintIsReusedOnlyAsItsReuseTypeAllows()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                GameData data = GameData.Instance;
                // Looks the guide up again on each call, so each assert reads the current fields
                // after the triggers and resets.
                Func<string, GuideInfo> guide = id => data.SelectAll<GuideInfo>().Find(g => g.id == id);
                // Red point (29.0): only once its mission is done, and until it is tapped.
                Assert.False(data.IsReuseTypeFit(guide("29.0")));
                Done("MissionInfo_05");
                Assert.True(data.IsReuseTypeFit(guide("29.0")));
                data.TriggerGuideInfo(guide("29.0"));
                Assert.False(data.IsReuseTypeFit(guide("29.0")));
                // Once (1.0): never again, not even after the daily reset.
                Assert.True(data.IsReuseTypeFit(guide("1.0")));
                data.TriggerGuideInfo(guide("1.0"));
                // ResetDailyGuideInfos is the daily reset, and it does not bring back a once-only
                // hint.
                data.ResetDailyGuideInfos();
                Assert.False(data.IsReuseTypeFit(guide("1.0")));
                // Daily (24.0, today's daily weapon after the daily mission): again after the daily reset.
                GameContext.Instance.daily_weapon_id = "WeaponInfo_12";
                GameContext.Instance.daily_mission_complete = true;
                Assert.True(data.IsReuseTypeFit(guide("24.0")));
                data.TriggerGuideInfo(guide("24.0"));
                // Triggering sets isDone and the daily reset clears it, which is what lets the
                // daily hint fit again.
                Assert.True(guide("24.0").isDone);
                data.ResetDailyGuideInfos();
                Assert.False(guide("24.0").isDone);
                // Daily once (5.0, two daily missions played): once a day.
                GameContext.Instance.daily_mission_played = 2;
                Assert.True(data.IsReuseTypeFit(guide("5.0")));
                data.TriggerGuideInfo(guide("5.0"));
                // The once-a-day hint stops fitting after its trigger and fits again after the
                // reset.
                Assert.False(data.IsReuseTypeFit(guide("5.0")));
                data.ResetDailyGuideInfos();
                Assert.True(data.IsReuseTypeFit(guide("5.0")));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AFestivalShowsOnTheMenusInsideItsWindowItsEventsCountRewardAndStartMissions()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                Done("MissionInfo_01", "MissionInfo_02", "MissionInfo_add01", "MissionInfo_05");
                // With no festival server time yet, the menu has no festival button.
                Assert.False(Visible("main_festivalbutton"));
                // A server time 36 h after the first event's start, inside its window as the last
                // test checks.
                Singleton<FestivalManager>.Instance.FromSever(Seconds(new DateTime(2018, 3, 28, 12, 0, 0, DateTimeKind.Utc)));
                // Event 1 progress of 3 is what the mission title below shows as 3/25.
                GameContext.Instance.SetKvPref<int>("st_easter_event1_complete", 3);
                Player.Program.Run("tap main_playbutton");
                // Inside the window the mission screen gets an event button, and the menu gets its
                // festival button once it is shown again.
                Assert.True(GameRun.RunUntil(() => Shows<MissionState>() && Visible("mission_eventbutton"), 5));
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MainState>() && Visible("main_festivalbutton"), 5));

                // The second event is finished (not yet open, it counts all the same): its weapon
                // is granted and equipped as the festival shows.
                GameContext.Instance.SetKvPref<int>("st_easter_event2_complete", 30);
                Player.Program.Run("tap main_festivalbutton");
                Assert.True(GameRun.RunUntil(() => Shows<RewardState>(), 5));
                // WeaponInfo_17 is the second event's reward: the player owns one and it is
                // equipped in its type's slot.
                WeaponInfo reward = GameData.Instance.GetWeaponInfo("WeaponInfo_17");
                Assert.Equal(1, Count(reward.ID));
                Assert.Equal(reward.ID, GameData.Instance.GetEquipedWeaponInfo(reward.type).ID);
                Player.Program.Run("tap reward_01_close");
                // Closing the reward leads to the upgrade screen and, on back, to the festival
                // screen; the reward is still counted once, so it was not granted twice.
                Assert.True(GameRun.RunUntil(() => Shows<WeaponUpgradeState>(), 5));
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<FestivalState>(), 5));
                Assert.Equal(1, Count(reward.ID));
                // The title holds the event name, then its progress in colour markup: 3 of 25 from
                // the pref set above.
                Assert.Equal("Easter 01  [decf9d](3/25)[-]", Player.Program.FindActive("event_detail01/mission_panelmission/mission_title").GetComponent<UILabel>().text);
                Assert.True(Visible("event_detail02/mission_completepanel"));

                // With the new rifle the event mission meets its recommendation: it costs its
                // energy and loads Playing, counting for its event.
                Player.Program.Run("tap event_detail01/mission_startpanel/mission_startbutton");
                Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Playing", 5));
                // GameContext.sEventKey names the pref of the event that the mission counts for.
                Assert.Equal("st_easter_event1_complete", GameContext.sEventKey);
                Assert.Equal(16, Count("item03"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheFestivalScreenOpensMidwayThroughAnEventWithARifleTheMenuNeverShowed()
        {
            using (GameRun run = new GameRun())
            {
                StartWithTodaysRewardTaken();
                Done("MissionInfo_01", "MissionInfo_02", "MissionInfo_add01", "MissionInfo_05");
                Singleton<FestivalManager>.Instance.FromSever(Seconds(new DateTime(2018, 3, 28, 12, 0, 0, DateTimeKind.Utc)));
                GameContext.Instance.SetKvPref<int>("st_easter_event1_complete", 12);
                // The menu shows its festival button once it is drawn again.
                Player.Program.Run("tap main_playbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MissionState>(), 5));
                Player.Program.Run("tap main_backbutton");
                Assert.True(GameRun.RunUntil(() => Shows<MainState>(), 5));
                // The event's recommendations are checked against the equipped rifle's upgrades,
                // here a rifle that no screen has drawn yet.
                GameData.Instance.UpdateItemInfo("WeaponInfo_27", 1);
                GameData.Instance.SetEquipedWeaponInfo(GameData.Instance.GetWeaponInfo("WeaponInfo_27"));
                Player.Program.Run("tap main_festivalbutton");
                Assert.True(GameRun.RunUntil(() => Shows<FestivalState>(), 5));
                // The title shows the 12 of 25 set above, and the start button shows, so the
                // recommendation check passed with WeaponInfo_27.
                Assert.Equal("Easter 01  [decf9d](12/25)[-]", Player.Program.FindActive("event_detail01/mission_panelmission/mission_title").GetComponent<UILabel>().text);
                Assert.True(Visible("event_detail01/mission_startpanel/mission_startbutton"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AFestivalRunsWhileOneOfItsEventsIsStrictlyInsideItsWindow()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                FestivalManager festivals = Singleton<FestivalManager>.Instance;
                EventInfo easter = GameData.Instance.GetEventInfo("EventInfo_01");
                // The first event's window starts at a UTC midnight and lasts 192 h, eight days.
                DateTime start = new DateTime(2018, 3, 27, 0, 0, 0, DateTimeKind.Utc);
                DateTime end = start.AddHours(192);
                // The event is available only strictly between start and end, and expired only
                // after end; at end it is neither.
                Assert.False(easter.IsAvailable(start));
                Assert.True(easter.IsAvailable(start.AddSeconds(1)));
                Assert.True(easter.IsAvailable(end.AddSeconds(-1)));
                Assert.False(easter.IsAvailable(end));
                Assert.False(easter.IsExpired(end));
                Assert.True(easter.IsExpired(end.AddSeconds(1)));

                // The festival follows its events: there is none at the event's start, and
                // FestivalInfo_01 one second later.
                festivals.FromSever(Seconds(start));
                Assert.Null(festivals.GetAvailableFestival());
                festivals.FromSever(Seconds(start.AddSeconds(1)));
                Assert.Equal("FestivalInfo_01", festivals.GetAvailableFestival().ID);
                // Its second event (from Apr 4, 192 h) keeps the festival on after the first.
                festivals.FromSever(Seconds(end.AddHours(191)));
                Assert.Equal("FestivalInfo_01", festivals.GetAvailableFestival().ID);
                // 192 h past the first event's end is the second event's end, so no festival runs;
                // the later time below, a second past a midnight, falls in FestivalInfo_02's
                // window.
                festivals.FromSever(Seconds(end.AddHours(192)));
                Assert.Null(festivals.GetAvailableFestival());
                festivals.FromSever(Seconds(new DateTime(2018, 6, 13, 0, 0, 1, DateTimeKind.Utc)));
                Assert.Equal("FestivalInfo_02", festivals.GetAvailableFestival().ID);
                GameRun.EndProgram();
            }
        }
    }
}
