/*
 * UI tests for the shops, the profile and the reward pop-up that play the game as a player does.
 * Each test opens a GameRun, starts the program, taps controls by name through Player.Program, and
 * checks labels, tab indexes and item counts read back through GameData and GameContext. Tap waits
 * for the expected screen state before the test goes on. Tests that run past a frame use Wait or
 * RunUntil so that deferred UI work has finished before anything is checked. Paid purchases only
 * complete in the last test, which hooks AndroidJavaObject.Store and resets it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>Shops, offers, purchases, the profile and the reward pop-up.</summary>
    public class ShopTests
    {
        /// <summary>Taps as the player does and runs frames until the screen settles on the state.</summary>
        static T Tap<T>(string name) where T : class
        {
            // The control must already be on screen. Without this check, a missing button would
            // only show up later as a timeout on the wrong screen.
            Assert.True(Visible(name), "no active " + name);
            Player.Program.Run("tap " + name);
            // Three conditions must all hold before the limit of 5: the state is T, the manager is
            // unlocked, and a GameObject named after T exists under the camera. The failure
            // message records the state and lock flag the screen actually ended in.
            Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is T && !NGUIManager.Instance.IsLocked && GameObject.Find("UI Root/Camera/" + typeof(T).Name) != null, 5), "no " + typeof(T).Name + " after " + name + " but " + NGUIManager.Instance.CurrentState + " locked " + NGUIManager.Instance.IsLocked);
            // This extra half-second lets the new screen's labels and lists fill in before callers
            // read them. Callers get null if the state changes during this time.
            Engine.Run(0.5f);
            return NGUIManager.Instance.CurrentState as T;
        }

        /// <summary>
        /// This is a thin wrapper that advances the engine by the given time without waiting for
        /// any condition. It is used after plain taps that don't change the state.
        /// </summary>
        static void Wait(float seconds)
        {
            Engine.Run(seconds);
        }

        /// <summary>
        /// This reads the active tab index from the UISwitcher under the holder's Switch_Tab node.
        /// It throws if that path is not in the scene.
        /// </summary>
        static int Tab(string holder)
        {
            return GameObject.Find("UI Root/Camera/" + holder + "/_UI/Switch_Tab").GetComponent<UISwitcher>().index;
        }

        /// <summary>
        /// This is a linear search over the adapter's items by key, returning the matching row's
        /// view. It returns null when no offer has that key, and callers then fail with a null
        /// reference on row.name.
        /// </summary>
        static GameObject Row(LtoInfoAdapter offers, string key)
        {
            for (int i = 0; i < offers.GetItemCount(); i++)
                if (offers.GetItem(i).key == key)
                    return offers.GetView(i);
            return null;
        }

        /// <summary>The power-up shop from the mission screen, once the three first missions are done.</summary>
        static PowerUpsState OpenPowerUps()
        {
            // The mission list needs at least three entries. Each one is marked done and written
            // back with Update, which unlocks the power-up frame on the mission screen.
            List<MissionInfo> missions = GameData.Instance.GetMissionInfos();
            for (int i = 0; i < 3; i++)
            {
                missions[i].is_done = true;
                GameData.Instance.Update(missions[i]);
            }
            // The power-up shop is reached in two steps, through the mission screen.
            Tap<MissionState>("main_playbutton");
            return Tap<PowerUpsState>("mission_frame103");
        }

        [Fact]
        public void PowerUpsAreBoughtByOneTenAndFiftyAtTheirGoldPrices()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenPowerUps();
                Assert.Equal("INFINITE[00FF00] x5[-]", Text("PowerUpsState/powerupshoppanel/powerupshop_itempanel01/powerupshop_packgetitle01"));
                Assert.Equal("EXPLOSIVE[00FF00] x5[-]", Text("PowerUpsState/powerupshoppanel/powerupshop_itempanel02/powerupshop_packgetitle01"));
                Assert.Equal("射穿了墙壁。", Text("PowerUpsState/powerupshoppanel/powerupshop_itempanel03/powerupshop_packgetitle02"));

                // The first open only checks the dialog's item name. Closing it returns to the
                // power-up list.
                Tap<PowerUpsBuyState>("powerupshop_itempanel01/powerupshop_goldbtn03");
                Assert.Equal("Infinite", Text("PowerUpsBuyState/buyitem_01panel/buyitem_01_panel01/buyitem_01_itemtxt1"));
                Tap<PowerUpsState>("buyitem_01_close");

                // Setting gold to 300 gives enough for all three buys. The purchase counter is
                // read so the three buys can be checked as an increase rather than an absolute
                // value.
                GameData.Instance.UpdateItemInfo("item02", 300);
                int purchases = Singleton<GameContext>.Instance.st_powerup_purchase;
                Tap<PowerUpsBuyState>("powerupshop_itempanel01/powerupshop_goldbtn03");
                // Worked trace: gold goes 300 to 293, then 237, then 27, and item05 goes 5 to 6,
                // then 16, then 66. Each buy is checked as it happens. The final 66 is the x66
                // shown after closing.
                int[] counts = { 1, 10, 50 }, prices = { 7, 56, 210 };
                int gold = 300, items = 5;
                for (int i = 0; i < 3; i++)
                {
                    // Buttons 01 to 03 buy 1, 10 and 50. These are plain taps, because the dialog
                    // stays open between buys.
                    Player.Program.Run("tap buyitem_01_goldbtn0" + (i + 1));
                    Wait(0.2f);
                    gold -= prices[i];
                    items += counts[i];
                    Assert.Equal(gold, Count("item02"));
                    Assert.Equal(items, Count("item05"));
                }
                // Each buy adds one to the purchase counter, whatever its size.
                Assert.Equal(purchases + 3, Singleton<GameContext>.Instance.st_powerup_purchase);
                // The buy dialog is still the current state after all three buys.
                Assert.IsType<PowerUpsBuyState>(NGUIManager.Instance.CurrentState);
                Tap<PowerUpsState>("buyitem_01_close");
                Assert.Equal("INFINITE[00FF00] x66[-]", Text("PowerUpsState/powerupshoppanel/powerupshop_itempanel01/powerupshop_packgetitle01"));
                GameRun.EndProgram();
            }
        }

        /// <summary>
        /// Too little gold: a power-up and a gold-priced offer take nothing and grant nothing; the
        /// dialog gives way to the gold tab, the offer to its price's tab.
        /// </summary>
        [Fact]
        public void WithTooLittleGoldNothingIsTakenOrGrantedAndTheShopOpensOnGold()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenPowerUps();
                // With 55 gold, the power-up's second buy button can't be afforded.
                GameData.Instance.UpdateItemInfo("item02", 55);
                Tap<PowerUpsBuyState>("powerupshop_itempanel02/powerupshop_goldbtn03");
                // The unaffordable tap opens the currency shop on the gold tab (index 1), with its
                // type set to item02.
                PaymentState shop = Tap<PaymentState>("buyitem_01_goldbtn02");
                Assert.Equal("item02", shop.type);
                Assert.Equal(1, Tab("PaymentState/buckgoldshoptabpanel"));
                // Nothing was taken and nothing granted, and the purchase counter stays at its
                // starting 0.
                Assert.Equal(55, Count("item02"));
                Assert.Equal(5, Count("item04"));
                Assert.Equal(0, Singleton<GameContext>.Instance.st_powerup_purchase);

                // The power-up offer is switched on so the offers tab lists it.
                GameData.Instance.GetLtoInfoByKey("PowerUPs_Basic_01").Offering(true);
                Player.Program.Run("tap buckgoldshop_btn06");
                Wait(0.5f);
                GameObject row = Row(GameObject.Find("UI Root/Camera/PaymentState/sale_01panel").GetComponent<LtoInfoAdapter>(), "PowerUPs_Basic_01");
                // This gold-priced offer also can't be afforded at 55. The shop stays the same
                // instance, the type stays item02, item06 is unchanged and the offer is still
                // offered.
                Player.Program.Run("tap " + row.name + "/shop_goldbtn03");
                Wait(0.5f);
                Assert.Same(shop, NGUIManager.Instance.CurrentState);
                Assert.Equal("item02", shop.type);
                Assert.Equal(55, Count("item02"));
                Assert.Equal(5, Count("item06"));
                Assert.True(GameData.Instance.GetLtoInfoByKey("PowerUPs_Basic_01").is_offering);
                // Backing out of the currency shop returns to the power-up list it was opened
                // from.
                Tap<PowerUpsState>("main_backbutton");
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheCurrencyShopSwitchesTabsAsksTheStoreAndSellsOffers()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // Opened from the main gold frame, the shop starts on the gold tab. The first
                // pack's label is =50 there and =5.00K on the bucks tab.
                PaymentState shop = Tap<PaymentState>("main_framegold01");
                Assert.Equal(1, Tab("PaymentState/buckgoldshoptabpanel"));
                Assert.Equal("=50", Text("PaymentState/buckgoldshoppanel/buckgoldshop_itempanel01/buckgoldshop_packgetitle01"));
                Player.Program.Run("tap buckgoldshop_btn06_bucks");
                Assert.Equal(0, Tab("PaymentState/buckgoldshoptabpanel"));
                Assert.Equal("=5.00K", Text("PaymentState/buckgoldshoppanel/buckgoldshop_itempanel01/buckgoldshop_packgetitle01"));

                int bucks = Count("item01"), gold = Count("item02");
                // No Store hook is set in this test, so the billing call is only logged as not
                // paid and both currencies stay the same.
                Player.Program.Run("tap buckgoldshop_itempanel02/buckgoldshop_goldbtn03");
                Wait(1);
                Assert.Contains("Billing: org.roid.hms.billing.HMSBillingManager.payNew(item011): not paid", run.Lines());
                Assert.Equal(bucks, Count("item01"));
                Assert.Equal(gold, Count("item02"));

                // Offers: the once-only luxury pack (no countdown), a 12-hour dollar pack and a
                // 12-hour power-up pack for gold.
                GameData.Instance.GetLtoInfoByKey("Newbee_01").Offering(true);
                GameData.Instance.GetLtoInfoByKey("PowerUPs_Basic_01").Offering(true);
                Player.Program.Run("tap buckgoldshop_btn06");
                Wait(1);
                // Tapping the offers button selects tab 2. The list then has three rows: the two
                // offers switched on here and Luxury_01.
                Assert.Equal(2, Tab("PaymentState/buckgoldshoptabpanel"));
                LtoInfoAdapter offers = GameObject.Find("UI Root/Camera/PaymentState/sale_01panel").GetComponent<LtoInfoAdapter>();
                Assert.Equal(3, offers.GetItemCount());
                GameObject row = Row(offers, "PowerUPs_Basic_01"), newbie = Row(offers, "Newbee_01");
                // The power-up pack's countdown was started only moments before, so it shows just
                // under 12 hours.
                Assert.StartsWith("剩余时间:  11:59:5", row.transform.Find("shop_time").GetComponent<UILabel>().text);
                // The luxury row's time label is disabled, so it shows no countdown.
                Assert.False(Row(offers, "Luxury_01").transform.Find("shop_time").GetComponent<UILabel>().enabled);

                // The newbie pack goes to billing instead of spending gold. Both logged calls are
                // unpaid, so gold is unchanged and the offer stays on.
                Player.Program.Run("tap " + newbie.name + "/shop_goldbtn03");
                Wait(1);
                Assert.Contains("Billing: currentActivity.purchase(15): not paid", run.Lines());
                Assert.Contains("Billing: org.roid.hms.billing.HMSBillingManager.payNew(Newbee_01shop_goldbtn0399): not paid", run.Lines());
                Assert.Equal(gold, Count("item02"));
                Assert.True(GameData.Instance.GetLtoInfoByKey("Newbee_01").is_offering);

                // With gold at 100, buying the power-up pack leaves 26, so it costs 74. Each of
                // item04, item05 and item06 ends at 13, which matches the x8 on the reward row.
                GameData.Instance.UpdateItemInfo("item02", 100);
                int vip = Singleton<GameContext>.Instance.st_vippoint;
                RewardState reward = Tap<RewardState>(row.name + "/shop_goldbtn03");
                Assert.Equal(26, Count("item02"));
                Assert.Equal(13, Count("item04"));
                Assert.Equal(13, Count("item05"));
                Assert.Equal(13, Count("item06"));
                // A gold-priced offer adds no VIP points.
                Assert.Equal(vip, Singleton<GameContext>.Instance.st_vippoint);
                // The bought offer is retired.
                Assert.False(GameData.Instance.GetLtoInfoByKey("PowerUPs_Basic_01").is_offering);
                Assert.Equal("基本包", Text("RewardState/reward_01panel/reward_01_panel01/reward_01_title"));
                Assert.Equal("x8", Text("RewardState/reward_01panel/reward_01_panel01/reward_reward03count"));
                // The reward panel shows no fourth reward row for this pack.
                Assert.False(Visible("reward_reward04"));
                Assert.Equal("收集", Text("RewardState/reward_01panel/reward_01_panel01/reward_01_okbtn/reward_01_oklabel"));
                // Collecting returns to the same shop instance. The list has dropped from 3 to 2
                // rows, because the bought offer is no longer offered.
                Assert.Same(shop, Tap<PaymentState>("reward_01_okbtn"));
                Assert.Equal(2, offers.GetItemCount());
                GameRun.EndProgram();
            }
        }

        /// <summary>
        /// The seed data has no 48-hour offers: two packs are given that trigger here. When the
        /// shown one's timer falls due, also while the game is closed, it is retired and another
        /// 48-hour offer is drawn with a new timer; the open shop redraws.
        /// </summary>
        [Fact]
        public void AnOfferOf48HoursIsReplacedWhenItsTimerFallsDueAlsoAcrossARestart()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // Both packs are turned into 48-hour offers and written back with Update, so there
                // is something to draw when one is retired.
                foreach (string key in new[] { "Energy_01", "Buck_01" })
                {
                    LtoInfo offer = GameData.Instance.GetLtoInfoByKey(key);
                    offer.type = LtoInfo.TYPE_48H;
                    offer.trigger = LtoInfo.TRIGGER_48H;
                    offer.time = 48;
                    GameData.Instance.Update(offer);
                }
                GameData.Instance.GetLtoInfoByKey("Energy_01").Offering(true);
                Tap<PaymentState>("main_framegold01");
                Tap<PaymentState>("buckgoldshop_btn06");
                LtoInfoAdapter offers = GameObject.Find("UI Root/Camera/PaymentState/sale_01panel").GetComponent<LtoInfoAdapter>();
                // The offers list has two rows while Energy_01 runs.
                Assert.Equal(2, offers.GetItemCount());

                // Energy_01's background timer is set to fall due. After half a second, exactly
                // one 48-hour offer must be running with a fresh timer, and the open list must
                // still have two rows and include it.
                TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_LTO_Energy_01", 0, 0, -1, LtoInfo.TRIGGER_48H);
                Wait(0.5f);
                LtoInfo drawn = OnlyOffered48H();
                Assert.Equal(2, offers.GetItemCount());
                Assert.Contains(drawn.key, new[] { offers.GetItem(0).key, offers.GetItem(1).key });

                // The drawn offer's timer is set to fall due shortly. The game is stopped, and 1.1
                // seconds of real time pass before the restart. The restart alone must then retire
                // the offer and draw a 48-hour offer again.
                TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_LTO_" + drawn.key, 0, 0, 1, LtoInfo.TRIGGER_48H);
                GameRun.EndProgram();
                Thread.Sleep(1100);
                GameRun.StartProgram();
                OnlyOffered48H();
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AnOfferThatStartsWhileTheShopIsClosedIsListedInTheShopAlone()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // As an offer's timer starts it: the shop redraws its packages list.
                DoodleLegion.Instance.EventPost(GameData.Instance.GetLtoInfoByKey("Energy_01"));
                Wait(0.5f);
                // The sale panel is not on screen before the shop opens.
                Assert.False(Visible("sale_01panel"));
                Tap<PaymentState>("main_framegold01");
                Tap<PaymentState>("buckgoldshop_btn06");
                // Once the shop is open, the offers tab shows the first row, LtoInfo000.
                Assert.True(Visible("sale_01panel/sale_01_table/LtoInfo000"));
                GameRun.EndProgram();
            }
        }

        /// <summary>Exactly one of the two 48-hour offers runs, with a fresh 48-hour timer.</summary>
        static LtoInfo OnlyOffered48H()
        {
            // Only offers of the 48-hour type that are currently offered are kept, and there must
            // be exactly one.
            List<LtoInfo> offered = GameData.Instance.GetLtoInfos(LtoInfo.TYPE_48H).FindAll(o => o.is_offering);
            Assert.Single(offered);
            TimeProvider.BgTimer timer = TimeProvider.Instance.GetBgTimer("TIMER_LTO_" + offered[0].key);
            // Timer freshness is checked against the real clock. More than 47 hours left means the
            // timer was just restarted, not left over from before.
            Assert.True(timer.time > DateTime.UtcNow.AddHours(47));
            return offered[0];
        }

        [Fact]
        public void TheProfileShowsItsTabsAndADoneChallengeIsClaimedOnce()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // The profile opens on tab 0, showing a weapon count of 3 and the name of equipped
                // weapon 2 in its weapon panel.
                Tap<PlayerInfoState>("main_levelbutton");
                Assert.Equal(0, Tab("PlayerInfoState/playerinfotabpanel"));
                Assert.Contains("武器拥有:3", Text("PlayerInfoState/playerinfopanel/playerinfo_info102"));
                Assert.Equal(GameData.Instance.GetEquipedWeaponInfo(2).name, Text("PlayerInfoState/playerinfopanel/playerinfo_panelweapon101/playerinfo_panelweapon02/playerinfo_packgetitle02"));

                Player.Program.Run("tap playerinfo_btn07");
                Assert.Equal(1, Tab("PlayerInfoState/playerinfotabpanel"));
                // The achievements tab (index 1) shows a claim button on AchievementInfo010.
                Assert.True(Visible("achievepanel/achieve_table/AchievementInfo010/achieve_goldbtn03"));

                // The first daily challenge is played to its target.
                DailyChallengeInfo login = GameData.Instance.GetDailyChallenges()[0];
                GameContext context = Singleton<GameContext>.Instance;
                // The preference this challenge tracks is raised by exactly its target value,
                // which completes it.
                context.SetKvPref<int>(login.target_key, context.GetKvPref<int>(login.target_key) + login.target_value);
                Player.Program.Run("tap playerinfo_btn08");
                Assert.Equal(2, Tab("PlayerInfoState/playerinfotabpanel"));
                int bucks = Count(login.reward_id);
                // The wait lets the daily list finish laying out before the claim button is
                // tapped.
                Wait(0.6f);
                Player.Program.Run("tap DailyChallengeInfo000/achieve_goldbtn03");
                // The claim is tapped twice on purpose. The count check below shows the reward was
                // credited only once.
                Player.Program.Run("tap DailyChallengeInfo000/achieve_goldbtn03");
                // Only state and lock are awaited here, because the reward screen is not reached
                // through Tap.
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is RewardState && !NGUIManager.Instance.IsLocked, 5));
                Assert.Equal(bucks + login.reward_count, Count(login.reward_id));
                Assert.True(GameData.Instance.GetDailyChallenges()[0].is_rewarded);
                Assert.Equal("REWARD", Text("RewardState/reward_01panel/reward_01_panel01/reward_01_title"));
                Tap<PlayerInfoState>("reward_01_close");
                // Closing the reward pop-up returns to the daily tab.
                Assert.Equal(2, Tab("PlayerInfoState/playerinfotabpanel"));
                // The claimed row has moved to the end of the list; tapped again, it gives nothing.
                Wait(0.6f);
                // The claimed row's position has changed, so its button is found through the
                // DailyChallengeInfo bound to each NGUIClick and matched by id, not by row name.
                foreach (NGUIClick claim in GameObject.Find("UI Root/Camera/PlayerInfoState/dailychallengepanel").GetComponentsInChildren<NGUIClick>())
                    if (((DailyChallengeInfo)claim.obj).id == login.id)
                        Player.Program.Run("tap " + claim.transform.parent.name + "/achieve_goldbtn03");
                Wait(1);
                // Tapping an already claimed challenge stays on the profile and gives nothing
                // more.
                Assert.IsType<PlayerInfoState>(NGUIManager.Instance.CurrentState);
                Assert.Equal(bucks + login.reward_count, Count(login.reward_id));

                Player.Program.Run("tap playerinfo_btn09");
                Assert.Equal(3, Tab("PlayerInfoState/playerinfotabpanel"));
                // The VIP tab's button opens the currency shop on the gold tab.
                Tap<PaymentState>("VIP_goldbtn03");
                Assert.Equal(1, Tab("PaymentState/buckgoldshoptabpanel"));
                GameRun.EndProgram();
            }
        }

        /// <summary>The VIP tier from the points at and just below its thresholds; the arrows browse the tiers.</summary>
        [Fact]
        public void TheVipTierChangesAtItsThresholdsAndTheArrowsBrowseTheTiers()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // Worked trace: 21 points is tier 0 with bar 21/22, so tier 1 starts at 22. At 22
                // the tier is 1 and the bar shows progress toward 55. At 700 the tier is 5 and the
                // bar is 700/700.
                int[] points = { 21, 22, 700 };
                string[] tiers = { "0", "1", "5" }, bars = { "21/22", "22/55", "700/700" };
                for (int i = 0; i < points.Length; i++)
                {
                    // Points are set directly, and the profile is reopened each time so it reads
                    // the new value.
                    Singleton<GameContext>.Instance.st_vippoint = points[i];
                    Tap<PlayerInfoState>("main_vip_icon");
                    Assert.Equal(3, Tab("PlayerInfoState/playerinfotabpanel"));
                    Assert.Equal(tiers[i], Text("PlayerInfoState/main_topbar/main_vip_level"));
                    Assert.Equal(bars[i], Text("PlayerInfoState/VIPpanel/VIP_itempanel01/VIP_levellabel"));
                    Tap<MainState>("main_backbutton");
                }

                // The cards start on the tier the player had when the profile was first opened.
                Tap<PlayerInfoState>("main_vip_icon");
                // The cards start on tier 0, from the first opening at 21 points. Left stays on
                // VIP.0, and right followed by the right background arrow moves to VIP.2.
                Player.Program.Run("tap arrow_left");
                Assert.Equal("VIP.0", Text("PlayerInfoState/VIPpanel/VIP_current/VIP_title"));
                Player.Program.Run("tap arrow_right");
                Player.Program.Run("tap arrow_rightbg");
                Assert.Equal("VIP.2", Text("PlayerInfoState/VIPpanel/VIP_current/VIP_title"));
                Assert.Equal("VIP.3", Text("PlayerInfoState/VIPpanel/VIP_next/VIP_title"));
                // Three more steps right reach the last card, where the next card shows Max. The
                // current title and the left arrow are then hidden.
                for (int i = 0; i < 3; i++)
                    Player.Program.Run("tap arrow_right");
                Assert.Equal("Max", Text("PlayerInfoState/VIPpanel/VIP_next/VIP_title"));
                Assert.False(Visible("VIP_current/VIP_title"));
                Assert.False(Visible("arrow_left"));
                GameRun.EndProgram();
            }
        }

        /// <summary>
        /// The one test where a purchase is paid: the test plays the platform's part. A gold pack
        /// bought in the shop is credited × the VIP tier's factor with its VIP points. A purchase
        /// reported through the activity is credited once, also when the game stopped before the
        /// credit and when a load through the Loading scene wakes a second handler.
        /// </summary>
        [Fact]
        public void APaidPurchaseIsCreditedOnceWithTheVipFactorAlsoAfterARestart()
        {
            // The hook plays the platform. On payNew it reads the receiver object and method names
            // from PurchaseHelper's statics and sends the product argument back to that object, so
            // the purchase completes immediately.
            AndroidJavaObject.Store = (bridge, method, args) =>
            {
                if (method == "payNew")
                {
                    AndroidJavaClass helper = new AndroidJavaClass("org.roid.purchase.PurchaseHelper");
                    GameObject.Find(helper.GetStatic<string>("purchaseObject")).SendMessage(helper.GetStatic<string>("purchaseFunction"), args[0]);
                }
            };
            try
            {
                using (GameRun run = new GameRun())
                {
                    GameRun.StartProgram();
                    // At 120 points, buying the second gold pack gives 143 gold and raises the
                    // points to 172, a gain of 52. Its label shows =143, the amount after the VIP
                    // tier's factor.
                    Singleton<GameContext>.Instance.st_vippoint = 120;
                    Tap<PaymentState>("main_framegold01");
                    Player.Program.Run("tap buckgoldshop_itempanel02/buckgoldshop_goldbtn03");
                    Assert.Equal(143, Count("item02"));
                    Assert.Equal(172, Singleton<GameContext>.Instance.st_vippoint);
                    Assert.Equal("=143", Text("PaymentState/buckgoldshoppanel/buckgoldshop_itempanel02/buckgoldshop_packgetitle01"));

                    // Paid through the activity for the first gold pack (50 gold, 20 VIP points),
                    // then the game stops.
                    UnityHandler.Instance.OnPurchaseSuccess("6");
                    GameRun.EndProgram();
                    GameRun.StartProgram();
                    Wait(1);
                    // The first pack's 50 gold arrives as 55 after the factor. It is credited
                    // once, with its 20 points, so 172 becomes 192.
                    Assert.Equal(143 + 55, Count("item02"));
                    Assert.Equal(192, Singleton<GameContext>.Instance.st_vippoint);
                    // No int is stored under this key after the credit.
                    Assert.Equal(-1, PlayerPrefs.GetInt("AAA", -1));

                    // Paid again, and the player goes through the Loading scene before the credit.
                    UnityHandler.Instance.OnPurchaseSuccess("6");
                    // Going from Main through Loading tests the case where a second handler could
                    // credit the same purchase. The two waits make sure Loading was really reached
                    // and Main is usable again.
                    DoodleLegion.Instance.SceneLoadAsync("Main", "Loading");
                    Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Loading", 5));
                    Assert.True(GameRun.RunUntil(() => Application.loadedLevelName == "Main" && NGUIManager.Instance.CurrentState is MainState && !NGUIManager.Instance.IsLocked, 20));
                    Wait(1);
                    // Only one more 55 is credited, and 192 becomes 212.
                    Assert.Equal(143 + 110, Count("item02"));
                    Assert.Equal(212, Singleton<GameContext>.Instance.st_vippoint);
                    GameRun.EndProgram();
                }
            }
            finally
            {
                // The hook is reset even if an assertion fails, so later tests keep their unpaid
                // billing.
                AndroidJavaObject.Store = null;
            }
        }
    }
}
