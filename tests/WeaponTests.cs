/*
 * Drives the weapon screens as a player does, sending tap and drag commands through Player.Program
 * and waiting in frames until the UI manager shows the expected state, then checking labels,
 * PlayerPrefs, item counts and background timers. Helpers open each screen from the main menu and
 * wait out panel fades; Give sets a currency to an exact count. AskedScreens swaps itself in as
 * the router's UI provider, so a test can see which screens, with which messages, a button asks
 * for, and it puts the real manager back on dispose. Each test starts the program inside its own
 * GameRun.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Legion.Routers;
using jalriNor.Legion.Routers.Common;
using jalriNor.UI;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>The weapon screens from the main menu: types, shop, part upgrades, paints and the 3-D preview.</summary>
    public class WeaponTests
    {
        /// <summary>The model each type shows on a device that downloads no bundles, by type.</summary>
        static readonly string[] FallbackModels = { null, "sniper_rifle_01_all", "assault_body_01", "pistol_body_03" };

        static void Tap(string name)
        {
            // Sends a tap command to the player, as the scripts in StartTests do; the name may be
            // a bare object name or a path under a parent, as with the tutorial copies.
            Player.Program.Run("tap " + name);
        }

        /// <summary>Runs the frames of that much game time.</summary>
        static void Wait(double seconds)
        {
            // Counts frames at 30 per game second: 0.5 gives 15, and the predicate turns true on
            // the 16th check, once the counter has run down. RunUntil's result is not checked
            // here.
            int frames = (int)(seconds * 30);
            GameRun.RunUntil(() => frames-- <= 0, 10);
        }

        /// <summary>Waits past the panel's fade until the state is on screen and takes input.</summary>
        static void Shows<T>()
        {
            // A fixed 0.6 seconds comes first; then it waits until the state is current, its
            // GameObject is active and the manager is unlocked, failing with the type's name after
            // the limit.
            Wait(0.6);
            Assert.True(GameRun.RunUntil(() => Manager.CurrentState is T && ((jalriNor.Legion.UI.AbsNGUIState)Manager.CurrentState).go.activeInHierarchy && !Manager.IsLocked, 10), typeof(T).Name + " is not shown");
        }

        /// <summary>Sets a currency as the game grants it.</summary>
        static void Give(string id, int count)
        {
            // UpdateItemInfo adds a delta, so the difference to the wanted count is passed:
            // holding 3000 bucks, Give("item01", 499) adds -2501.
            GameData.Instance.UpdateItemInfo(id, count - Count(id));
        }

        /// <summary>Marks the main tutorial done, as after the first mission, so the weapon tutorials may run.</summary>
        static void MainTutorialDone()
        {
            // The tutorial tests set this before StartProgram, so the started game already sees
            // the main tutorial as done.
            PlayerPrefs.SetInt("T_MainPlay", 1);
        }

        /// <summary>The shop opened from the weapon types on a type's equipped weapon, its view drawn.</summary>
        static void OpenShop(string typeButton)
        {
            Tap("main_weaponbutton");
            Shows<WeaponTypeState>();
            Tap(typeButton);
            Shows<WeaponSelectState>();
            // The extra 0.3 seconds lets the shop draw the weapon's view after the state shows.
            Wait(0.3);
        }

        /// <summary>Turns the menu's preview with its arrow until it shows the equipped weapon of that type.</summary>
        static void ShowOnMenu(int type)
        {
            // Each tap of the right arrow moves the preview to the next type; nothing is tapped if
            // the wanted type already shows.
            while (WeaponDetailHolder.sWeaponInfo.type != type)
                Tap("main_rightbg");
        }

        static void Back<T>()
        {
            Tap("main_backbutton");
            Shows<T>();
        }

        static GameObject TutorialCopy(string path)
        {
            // Tutorials show copies of the real buttons under this panel; the lookup is null once
            // a copy is gone, as the back button copy shows.
            return GameObject.Find("SniperTutorialManager/tutorial_panel/" + path);
        }

        /// <summary>The part upgrade screen of the equipped assault rifle, opened from the menu.</summary>
        static void OpenUpgrade()
        {
            // The upgrade screen opens on the weapon the preview shows, here the equipped assault
            // rifle WeaponInfo_07.
            ShowOnMenu(WeaponInfo.TYPE_ASSUALT);
            Tap("main_shopbutton");
            Shows<WeaponUpgradeState>();
        }

        /// <summary>
        /// Parent of the part panels, whose labels read the installed level plus one out of 3:
        /// level 0 shows "1/3", level 1 shows "2/3".
        /// </summary>
        const string Parts = "WeaponUpgradeState/upgrade_01panel/upgrade_01_panel01/";
        /// <summary>
        /// Present only once a part is selected; holds the price, the time, the label and the
        /// button that buys or finishes the upgrade.
        /// </summary>
        const string UpgradeButton = "WeaponUpgradeState/upgrade_01panel/upgrade_01_panelbtn01/";

        /// <summary>The currency shop is shown on the tab of that currency (0 bucks, 1 gold).</summary>
        static void ShowsPaymentTab(int tab)
        {
            Shows<PaymentState>();
            // The switcher's index is the tab: 0 for bucks, 1 for gold.
            Assert.Equal(tab, Ui("PaymentState/buckgoldshoptabpanel/_UI/Switch_Tab").GetComponent<UISwitcher>().index);
        }

        /// <summary>Records the screens the game asks for instead of opening them.</summary>
        sealed class AskedScreens : IUIManager, IDisposable
        {
            /// <summary>
            /// Each key asked for, in order; a back request is kept as "Last".
            /// </summary>
            public readonly List<string> Keys = new List<string>();
            /// <summary>
            /// Each request's messages, at the same index as its key.
            /// </summary>
            public readonly List<object[]> Messages = new List<object[]>();

            public AskedScreens()
            {
                // Registering under PROVIDER_UI changes where the router sends screen requests, so
                // UINext calls reach Next here instead of the manager.
                DoodleLegion.Instance.Get<IRouter>().RegisterProvider("PROVIDER_UI", new UIProvider(this));
            }

            /// <summary>
            /// Reports the real manager's state, so code that checks the current screen still sees
            /// the one on display.
            /// </summary>
            public IUIState CurrentState { get { return Manager.CurrentState; } }

            public void Next(string key, params object[] messages)
            {
                Keys.Add(key);
                Messages.Add(messages);
            }

            /// <summary>
            /// Only the fact of a back request is kept; the key passed is not recorded.
            /// </summary>
            public void Last(string key, params object[] messages)
            {
                Keys.Add("Last");
                Messages.Add(messages);
            }

            public void Dispose()
            {
                // Puts the real manager back as provider; inside a using block this happens even
                // when an assertion fails, so later steps open real screens.
                DoodleLegion.Instance.Get<IRouter>().RegisterProvider("PROVIDER_UI", new UIProvider(Manager));
            }
        }

        [Fact]
        public void TheMainMenuOpensTheWeaponScreensAndBackReturnsToIt()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // Each screen is left with Back, which must return to MainState.
                Tap("main_weaponbutton");
                Shows<WeaponTypeState>();
                Back<MainState>();

                ShowOnMenu(WeaponInfo.TYPE_SNIPER);
                // The frame button on the sniper preview opens the shop on the first sniper.
                Tap("main_framebtn");
                Shows<WeaponSelectState>();
                Wait(0.3);
                Assert.Equal("WeaponInfo_01", Manager.GetState<WeaponSelectState>().weaponInfo.ID);
                Back<MainState>();

                ShowOnMenu(WeaponInfo.TYPE_ASSUALT);
                Tap("main_shopbutton");
                Shows<WeaponUpgradeState>();
                // The upgrade screen names the weapon in capitals, as the preview does.
                Assert.Equal(GameData.Instance.GetWeaponInfo("WeaponInfo_07").name.ToUpper(), Text("WeaponUpgradeState/main_weapon_detail/main_name"));
                Back<MainState>();

                // The sniper has paints (the assault rifle has none).
                ShowOnMenu(WeaponInfo.TYPE_SNIPER);
                Tap("main_paintbtn");
                Shows<PaintSelectState>();
                Assert.Equal("BATTLE", Text("PaintSelectState/paintshop_01panel/paintshop_01_panelbtn01/paintshop_01_info/main_title0"));
                Back<MainState>();
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void ThePreviewCyclesTheEquippedWeaponsAndItsViewGrowsAndTurns()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // From the sniper, three taps of the right arrow visit assault, pistol and sniper,
                // so the loop ends where it began.
                ShowOnMenu(WeaponInfo.TYPE_SNIPER);
                foreach (int type in new[] { WeaponInfo.TYPE_ASSUALT, WeaponInfo.TYPE_PISTOL, WeaponInfo.TYPE_SNIPER })
                {
                    Tap("main_rightbg");
                    // The expected name and damage come from WeaponInfoCalc on the type's equipped
                    // weapon.
                    WeaponInfo shown = GameData.Instance.WeaponInfoCalc(GameData.Instance.GetEquipedWeaponInfo(type));
                    Assert.Equal(shown.name.ToUpper(), Text("MainState/main_weapon_detail/main_name"));
                    Assert.Equal(shown.GetDamageCurrent().ToString(), Text("MainState/main_weapon_detail/main_detail1/main_title1"));
                    // With no bundles, every weapon of a type shows its type's fallback model,
                    // indexed by type number with index 0 unused; Unity names the instance with
                    // "(Clone)".
                    Assert.Equal(FallbackModels[type] + "(Clone)", WeaponDetailHolder.sWeaponGo.name);
                }
                // The left arrow goes the other way, from the sniper back to the pistol.
                Tap("main_leftbg");
                Assert.Equal(WeaponInfo.TYPE_PISTOL, WeaponDetailHolder.sWeaponInfo.type);

                UIPanel view = Ui("MainState/weapontexturepanel").GetComponent<UIPanel>();
                // The first tap enlarges the view: depth 9000 lifts it over the panel and its
                // anchor moves to the screen's centre; the second tap restores depth 90 and the
                // offset (0.35, 0.53).
                Tap("weapontexture");
                Wait(0.6);
                Assert.Equal(9000, view.depth);
                Assert.Equal(new Vector2(0.5f, 0.5f), view.GetComponent<UIAnchor>().relativeOffset);
                Tap("weapontexture");
                Wait(0.5);
                Assert.Equal(90, view.depth);
                Assert.Equal(new Vector2(0.35f, 0.53f), view.GetComponent<UIAnchor>().relativeOffset);

                Transform turned = WeaponDetailHolder.sWeaponCameraGo.transform.Find("Rotate_Camera");
                // A 40-pixel horizontal drag turns the camera rig's child about y; only a range of
                // 1 to 90 degrees is required.
                Player.Program.Run("drag weapontexture 40 0");
                Assert.InRange(turned.localEulerAngles.y, 1f, 90f);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheWeaponTypesOpenTheShopOnTheEquippedWeaponAndFollowTheOffers()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // The three type buttons, mapped below to types 1, 2 and 3, the sniper, assault
                // and pistol types.
                foreach (string button in new[] { "weapon_01_btn14", "weapon_01_btn13", "weapon_01_btn12" })
                {
                    OpenShop(button);
                    int type = button == "weapon_01_btn14" ? 1 : button == "weapon_01_btn13" ? 2 : 3;
                    WeaponSelectState shop = Manager.GetState<WeaponSelectState>();
                    // Each shop opens on that type's equipped weapon.
                    Assert.Equal(GameData.Instance.GetEquipedWeaponInfo(type).ID, shop.weaponInfo.ID);
                    // Every weapon of the type is shown with its own camera rig and its type's model.
                    List<WeaponInfo> weapons = GameData.Instance.GetWeaponInfos(type);
                    // Starts at 1 because the shop opens on the weapon expected at index 0; each
                    // arrow tap steps one place in GetWeaponInfos order.
                    for (int i = 1; i < weapons.Count; i++)
                    {
                        Tap("weaponshop_01_arrow01");
                        Wait(0.3);
                        Assert.Equal(weapons[i].ID, shop.weaponInfo.ID);
                        Assert.Equal(weapons[i].camera_id + "(Clone)", WeaponDetailHolder.sWeaponCameraGo.name);
                        Assert.Equal(FallbackModels[type] + "(Clone)", WeaponDetailHolder.sWeaponGo.name);
                    }
                    // Back from the shop goes to the type screen and back again to the menu, so
                    // each round starts the same way.
                    Back<WeaponTypeState>();
                    Back<MainState>();
                }

                Tap("main_weaponbutton");
                Shows<WeaponTypeState>();
                string panel = "WeaponTypeState/weapon_01panel/";
                // The fifth slot shows the Luxury_01 pack's name, and the first slot has no sale
                // badge yet.
                Assert.Equal(GameData.Instance.GetLtoInfoByKey("Luxury_01").name, Text(panel + "weapon_01_weaponstyle05/weapon_01_packgetitle01"));
                Assert.Null(Ui(panel + "weapon_01_weaponstyle01/weapon_01_panelsale01"));
                // While AskedScreens is in place the taps open nothing, so all three land on the
                // type screen.
                using (AskedScreens asked = new AskedScreens())
                {
                    Tap("weapon_01_btn11");
                    Tap("weapon_01_btn10");
                    Tap("weapon_goldbtn03");
                    // btn11 asks for the power-ups screen; btn10 and goldbtn03 both ask for the
                    // currency shop with the message "Package".
                    Assert.Equal(new[] { "PowerUpsState", "PaymentState", "PaymentState" }, asked.Keys);
                    Assert.Equal(new object[] { "Package" }, asked.Messages[1]);
                    Assert.Equal(new object[] { "Package" }, asked.Messages[2]);
                }

                // A sniper goes on sale and the pack's offer ends.
                LtoInfo sale = GameData.Instance.GetLtoInfoByKey("WeaponInfo_02");
                sale.Offering(true);
                LtoInfo pack = GameData.Instance.GetLtoInfoByKey("Luxury_01");
                pack.Offering(false);
                // Posting the changed pack as an event makes the type screen redraw its offers:
                // the sniper slot gets the badge, slots 2 and 4 have none and the pack's slot is
                // gone.
                DoodleLegion.Instance.EventPost(pack);
                Wait(0.5);
                Assert.NotNull(Ui(panel + "weapon_01_weaponstyle01/weapon_01_panelsale01"));
                Assert.Null(Ui(panel + "weapon_01_weaponstyle02/weapon_01_panelsale01"));
                Assert.Null(Ui(panel + "weapon_01_weaponstyle04/weapon_01_panelsale01"));
                Assert.Null(Ui(panel + "weapon_01_weaponstyle05"));

                // The shop sells the sniper at its offer's gold price.
                Tap("weapon_01_btn14");
                Shows<WeaponSelectState>();
                // One arrow tap from the equipped first sniper reaches WeaponInfo_02, the sniper
                // on sale.
                Tap("weaponshop_01_arrow01");
                Wait(0.3);
                string offer = "WeaponSelectState/weaponshop_01panel/weaponshop_01_panelbtn01/weaponshop_01_panelgold04/";
                // The offer costs 34 gold, so giving exactly 34 leaves 0 after the buy, and the
                // weapon bought is equipped.
                Assert.Equal("34", Text(offer + "weaponshop_01_nub1"));
                Assert.Equal("55% OFF", Text(offer + "weaponshop_01_frame03/weaponshop_01_info01"));
                Give("item02", 34);
                Tap("weaponshop_01_goldbtn104");
                Wait(0.3);
                Assert.True(GameData.Instance.GetWeaponInfo("WeaponInfo_02").IsOwned());
                Assert.Equal("WeaponInfo_02", PlayerPrefs.GetString("PLAYER_EQUIPED_SNIPER"));
                Assert.Equal(0, Count("item02"));

                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheShopSellsForBucksOrGoldEquipsAndLeadsToVipPaintAndUpgrade()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenShop("weapon_01_btn14");
                WeaponSelectState shop = Manager.GetState<WeaponSelectState>();
                string buttons = "WeaponSelectState/weaponshop_01panel/weaponshop_01_panelbtn01/";
                // WeaponInfo_01 costs 3000 bucks or 20 gold, and the game starts with 3000 bucks.
                Assert.Equal("3000", Text(buttons + "weaponshop_01_panelgold01/weaponshop_01_nub1"));
                Assert.Equal("20", Text(buttons + "weaponshop_01_panelgold01/weaponshop_01_nub2"));
                // Kept so the check below can show the owned-weapons counter grows by one per
                // purchase: two buys give owned + 2.
                int owned = Singleton<GameContext>.Instance.st_weapon_owned;

                // Buying with bucks spends all 3000, shown as 0 in the top bar, and brings up
                // goldbtn102, which later asks for the upgrade screen.
                Tap("weaponshop_01_goldbtn101");
                Wait(0.3);
                Assert.True(GameData.Instance.GetWeaponInfo("WeaponInfo_01").IsOwned());
                Assert.Equal("0", Text("WeaponSelectState/main_topbar/main_panelmoney01/main_cash_num"));
                Assert.NotNull(Ui(buttons + "weaponshop_01_panelgold02/weaponshop_01_goldbtn102"));

                Tap("weaponshop_01_arrow01");
                Wait(0.3);
                Assert.Equal("WeaponInfo_02", shop.weaponInfo.ID);
                // WeaponInfo_02 costs 74 gold, so the gold label drops to 0; the weapon is
                // equipped on purchase, and panelgold03 is absent for the equipped weapon.
                Give("item02", 74);
                Tap("weaponshop_01_goldbtn1012");
                Wait(0.3);
                Assert.True(shop.weaponInfo.IsOwned());
                Assert.Equal("WeaponInfo_02", PlayerPrefs.GetString("PLAYER_EQUIPED_SNIPER"));
                Assert.Equal(owned + 2, Singleton<GameContext>.Instance.st_weapon_owned);
                Assert.Equal("0", Text("WeaponSelectState/main_topbar/main_panelgold01/main_gold_num"));
                Assert.Null(Ui(buttons + "weaponshop_01_panelgold03"));

                // The first sniper, owned and no longer equipped, is equipped again.
                Tap("weaponshop_01_arrow02");
                Wait(0.3);
                // goldbtn103 equips the weapon shown, after which its panel is hidden again.
                Tap("weaponshop_01_goldbtn103");
                Wait(0.3);
                Assert.Equal("WeaponInfo_01", PlayerPrefs.GetString("PLAYER_EQUIPED_SNIPER"));
                Assert.Null(Ui(buttons + "weaponshop_01_panelgold03"));

                // Each tap is recorded instead of opening a screen, so the shop stays current and
                // the arrows still work on it.
                using (AskedScreens asked = new AskedScreens())
                {
                    Tap("weaponshop_01_goldbtn102");
                    Tap("weaponshop_01_goldbtn105");
                    Tap("weaponshop_01_arrow01");
                    Tap("weaponshop_01_arrow01");
                    Wait(0.3);
                    // Two arrow taps from WeaponInfo_01 reach WeaponInfo_20, whose buy slot
                    // carries a VIP label.
                    Assert.Equal("WeaponInfo_20", shop.weaponInfo.ID);
                    Assert.Equal("VIP 2 解锁", Text(buttons + "weaponshop_01_panelgold06/weaponshop_01_vip"));
                    Tap("weaponshop_01_goldbtn106");
                    Assert.Equal(new[] { "WeaponUpgradeState", "PaintSelectState", "PlayerInfoState" }, asked.Keys);
                    // The upgrade request carries the shown weapon, the paint request's second
                    // message is a list of 5 paints, and the VIP button asks for the player info
                    // screen on its VIP page.
                    Assert.Equal("WeaponInfo_01", ((WeaponInfo)asked.Messages[0][0]).ID);
                    Assert.Equal(5, ((List<PaintInfo>)asked.Messages[1][1]).Count);
                    Assert.Equal(PlayerInfoState.PageInfo.Vip, asked.Messages[2][0]);
                }
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void WithTooLittleCurrencyNothingIsBoughtAndTheShopOfThatCurrencyOpens()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenShop("weapon_01_btn14");
                // The held bucks and gold are both too few for WeaponInfo_02, so each buy button
                // opens the currency shop on its own currency's tab.
                Tap("weaponshop_01_arrow01");
                Wait(0.3);
                Tap("weaponshop_01_goldbtn101");
                ShowsPaymentTab(0);
                Back<WeaponSelectState>();
                Tap("weaponshop_01_goldbtn1012");
                ShowsPaymentTab(1);
                Back<WeaponSelectState>();
                Assert.False(GameData.Instance.GetWeaponInfo("WeaponInfo_02").IsOwned());
                // Neither failed buy spent anything: the bucks are still 3000.
                Assert.Equal(3000, Count("item01"));

                // From WeaponInfo_02 the paint button opens the paint shop on Paint_06, whose buy
                // also needs more gold than held.
                Tap("weaponshop_01_goldbtn105");
                Shows<PaintSelectState>();
                Tap("paintshop_01_buybtn01");
                ShowsPaymentTab(1);
                Back<PaintSelectState>();
                // The failed buy added no paint and installed none.
                Assert.Equal(0, Count("Paint_06"));
                Assert.False(GameData.Instance.GetPaintInfo("Paint_06").install);
                Back<WeaponSelectState>();
                Back<WeaponTypeState>();

                // With 499 bucks the muzzle upgrade can't be paid: the bucks tab opens, the count
                // stays 499 and no timer for the muzzle's first level starts.
                Give("item01", 499);
                Tap("weapon_01_btn13");
                Shows<WeaponSelectState>();
                Wait(0.3);
                // btn13 opened the assault rifle shop, and goldbtn102 on an owned weapon opens its
                // upgrade screen.
                Tap("weaponshop_01_goldbtn102");
                Shows<WeaponUpgradeState>();
                Tap("upgrade_01_bg_muzzle");
                Tap("upgrade_01_goldbtn101");
                ShowsPaymentTab(0);
                Back<WeaponUpgradeState>();
                Assert.Equal(499, Count("item01"));
                Assert.Null(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_muzzle_01"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void APartUpgradePaysStartsItsTimerAndTheDueTimerRaisesThePart()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenUpgrade();
                // No part is selected yet, so the button panel appears only after the body is
                // tapped.
                Assert.Null(Ui(UpgradeButton));
                Tap("upgrade_01_bg_body");
                Assert.Equal("500", Text(UpgradeButton + "upgrade_01_panelgold01/upgrade_01_nub1"));
                Assert.Equal("安装时间:00:01:00", Text(UpgradeButton + "upgrade_01_time01"));

                // Paying 500 of 3000 bucks leaves 2500 and starts a background timer keyed by
                // weapon, part and level being installed, WeaponUpgrade_07_body_01, tagged with
                // the part.
                Tap("upgrade_01_goldbtn101");
                Assert.Equal(2500, Count("item01"));
                Assert.NotNull(GameObject.Find("FX_upgrade_01(Clone)"));
                TimeProvider.BgTimer timer = TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_body_01");
                Assert.Equal("body", timer.tag);
                Wait(0.1);
                // While the timer runs, the button's label changes and the time counts down from
                // the minute; the body still reads 1/3 because its level stays 0 until the timer
                // is due.
                Assert.Equal("现在完成", Text(UpgradeButton + "upgrade_01_info01"));
                Assert.StartsWith("剩余时间:  00:00:5", Text(UpgradeButton + "upgrade_01_time01"));
                Assert.Equal("1/3", Text(Parts + "upgrade_01_panelstyle02/upgrade_01_nub_body"));

                // The install time passes.
                TimeProvider.Instance.AddOrUpdateBgTimer(timer.key, 0, 0, 0, timer.tag);
                // Within 0.2 seconds the due timer raises the body to level 1: it reads 2/3, the
                // button offers the next level at 2000 and a toast is logged.
                Wait(0.2);
                Assert.Equal(1, GameData.Instance.GetWeaponInfo("WeaponInfo_07").partBodyLevel);
                Assert.Equal("2/3", Text(Parts + "upgrade_01_panelstyle02/upgrade_01_nub_body"));
                Assert.Equal("升级", Text(UpgradeButton + "upgrade_01_info01"));
                Assert.Equal("2000", Text(UpgradeButton + "upgrade_01_panelgold01/upgrade_01_nub1"));
                Assert.Contains("Toast: Weapon upgrade complete.", run.Lines());
                Back<MainState>();
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AnUpgradeDueWhileTheGameIsClosedIsInstalledWhenItStartsAgain()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenUpgrade();
                Tap("upgrade_01_bg_muzzle");
                Tap("upgrade_01_goldbtn101");
                // Stands for the minute passing while the program is closed.
                TimeProvider.Instance.AddOrUpdateBgTimer("WeaponUpgrade_07_muzzle_01", 0, 0, 1, "muzzle");
                // The program ends before the timer is due, and the sleep lets it fall due while
                // nothing runs, so only the next start can install it.
                GameRun.EndProgram();
                Thread.Sleep(1100);

                GameRun.StartProgram();
                // The restart installs the muzzle level, removes its timer and logs the toast.
                Assert.Equal(1, GameData.Instance.GetWeaponInfo("WeaponInfo_07").partMuzzleLevel);
                Assert.Null(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_muzzle_01"));
                Assert.Contains("Toast: Weapon upgrade complete.", run.Lines());
                OpenUpgrade();
                Assert.Equal("2/3", Text(Parts + "upgrade_01_panelstyle01/upgrade_01_nub_muzzle"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void FinishingNowIsFreeInTheLastTwoMinutesAndCostsGoldByTheMinutesLeftBefore()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                OpenUpgrade();
                Tap("upgrade_01_bg_scope");
                Tap("upgrade_01_goldbtn101");
                // Just after the one-minute install starts, the time left is inside the last two
                // minutes, so the price shows the free label and tapping the same button finishes
                // the upgrade at once.
                Wait(0.1);
                Assert.Equal("免费", Text(UpgradeButton + "upgrade_01_panelgold01/upgrade_01_nub1"));
                Tap("upgrade_01_goldbtn101");
                Assert.Equal(1, GameData.Instance.GetWeaponInfo("WeaponInfo_07").partScopeLevel);
                Assert.Null(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_scope_01"));

                // The last level installs for five minutes; an hour left costs
                // (int)(-0.0027 * 59^2 + 0.4315 * 59 - 0.0397) = 16 gold.
                Tap("upgrade_01_goldbtn101");
                // 3000 bucks less 500 for the first level and 2000 for the second leave 500.
                Assert.Equal(500, Count("item01"));
                // An hour set on the level-2 timer leaves 59 whole minutes once it starts running,
                // the count the formula above prices at 16.
                TimeProvider.Instance.AddOrUpdateBgTimer("WeaponUpgrade_07_scope_02", 1, 0, 0, "scope");
                // Two taps on the scope leave it selected with its price redrawn from the changed
                // timer.
                Tap("upgrade_01_bg_scope");
                Tap("upgrade_01_bg_scope");
                Assert.Equal("16", Text(UpgradeButton + "upgrade_01_panelgold01/upgrade_01_nub1"));
                // One gold short: the currency shop opens and neither the gold nor the level
                // changes.
                Give("item02", 15);
                Tap("upgrade_01_goldbtn101");
                Shows<PaymentState>();
                Back<WeaponUpgradeState>();
                Assert.Equal(15, Count("item02"));
                Assert.Equal(1, GameData.Instance.GetWeaponInfo("WeaponInfo_07").partScopeLevel);

                // Exactly 16 gold finishes the upgrade at once and spends all of it: level 2, the
                // timer removed and 3/3 shown.
                Give("item02", 16);
                Tap("upgrade_01_goldbtn101");
                Assert.Equal(0, Count("item02"));
                Assert.Equal(2, GameData.Instance.GetWeaponInfo("WeaponInfo_07").partScopeLevel);
                Assert.Null(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_scope_02"));
                Assert.Equal("3/3", Text(Parts + "upgrade_01_panelstyle03/upgrade_01_nub_scope"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheBuyTutorialGrantsTheFirstSniperAndLeadsBack()
        {
            using (GameRun run = new GameRun())
            {
                MainTutorialDone();
                GameRun.StartProgram();
                OpenShop("weapon_01_btn14");
                // The buy tutorial copies the bucks buy button over the shop; tapping the copy
                // buys as the real button does, spending all 3000 bucks, and marks the step in
                // PlayerPrefs.
                Assert.NotNull(TutorialCopy("weaponshop_01_panelgold01/weaponshop_01_goldbtn101"));
                Tap("tutorial_panel/weaponshop_01_panelgold01/weaponshop_01_goldbtn101");
                Assert.True(GameData.Instance.GetWeaponInfo("WeaponInfo_01").IsOwned());
                Assert.Equal(0, Count("item01"));
                Assert.Equal(1, PlayerPrefs.GetInt("T_WeaponBuyClick"));
                Assert.NotNull(GameObject.Find("GunCamera/FX_upgrade_01(Clone)"));

                // The tutorial then copies the back button; tapping it returns to the type screen,
                // marks the last step and removes the copy.
                Assert.NotNull(TutorialCopy("main_backpanel/main_backbutton"));
                Tap("tutorial_panel/main_backpanel/main_backbutton");
                Shows<WeaponTypeState>();
                Assert.Equal(1, PlayerPrefs.GetInt("T_WeaponBuyBack"));
                Assert.Null(TutorialCopy("main_backpanel"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void ThePartTutorialsSelectTheBodyUpgradeItAndLeadBackToTheMissions()
        {
            using (GameRun run = new GameRun())
            {
                MainTutorialDone();
                GameRun.StartProgram();
                OpenUpgrade();
                // The tutorial's body copy selects the body, marks the step and shows the upgrade
                // button.
                Tap("tutorial_panel/upgrade_01_panelstyle02/upgrade_01_bg_body");
                Assert.Equal(1, PlayerPrefs.GetInt("T_WeaponPartClick"));
                Assert.NotNull(Ui(UpgradeButton + "upgrade_01_goldbtn101"));
                Back<MainState>();

                // The mission screen's recommendation opens the upgrade of the part its mission needs.
                DoodleLegion.Instance.UINext<MissionState>();
                Shows<MissionState>();
                // The messages are the weapon and a part name; the screen opens with that part
                // selected, so the tutorial's copy of the upgrade button starts the magazine's
                // first-level timer.
                DoodleLegion.Instance.UINext<WeaponUpgradeState>(GameData.Instance.GetWeaponInfo("WeaponInfo_07"), "magazine");
                Shows<WeaponUpgradeState>();
                Tap("tutorial_panel/upgrade_01_panelbtn01/upgrade_01_goldbtn101");
                Assert.NotNull(TimeProvider.Instance.GetBgTimer("WeaponUpgrade_07_magazine_01"));
                Assert.Equal(1, PlayerPrefs.GetInt("T_WeaponPartUpgradeClick"));
                // Back from this tutorial leads to MissionState, the screen that asked for the
                // upgrade, not the menu.
                Tap("tutorial_panel/main_backpanel/main_backbutton");
                Shows<MissionState>();
                Assert.Equal(1, PlayerPrefs.GetInt("T_WeaponPartUpgradeBack"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void PaintsAreBoughtByFiveInstalledInTurnAndTheirRefillSwitchIsSaved()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                ShowOnMenu(WeaponInfo.TYPE_SNIPER);
                Tap("main_paintbtn");
                Shows<PaintSelectState>();
                string panel = "PaintSelectState/paintshop_01panel/paintshop_01_panelbtn01/";
                // arrow01 steps forward and arrow02 back; BATTLE comes first and costs 6 gold.
                Tap("paintshop_01_arrow01");
                Assert.Equal("DESTERT", Text(panel + "paintshop_01_info/main_title0"));
                Tap("paintshop_01_arrow02");
                Assert.Equal("BATTLE", Text(panel + "paintshop_01_info/main_title0"));
                Assert.Equal("6", Text(panel + "paintshop_01_buy/paintshop_01_buy01"));

                // Six gold buys a batch of five Paint_01, leaving 9 of the 15 given, and installs
                // it on the shown sniper; the buy panel gives way to the refill panel.
                Give("item02", 6 + 9);
                Tap("paintshop_01_buybtn01");
                Assert.Equal(5, Count("Paint_01"));
                Assert.Equal(9, Count("item02"));
                Assert.Equal("Paint_01", GameData.Instance.GetPaintInfoByWeapon("WeaponInfo_01").ID);
                Assert.Null(Ui(panel + "paintshop_01_buy"));
                Assert.NotNull(Ui(panel + "paintshop_01_recharge"));

                // The refill switch of the installed paint: on (0) by default, off (1) after a tap.
                UISwitcher refill = Ui("PaintSelectState/paintshop_01panel/_UI/SwitchRecharge").GetComponent<UISwitcher>();
                Assert.Equal(0, refill.index);
                Tap("paintshop_01_rechargebtn01");
                Assert.Equal(1, refill.index);
                // The switch writes through to the paint's recharge flag.
                Assert.False(GameData.Instance.GetPaintInfo("Paint_01").recharge);

                // A second paint bought is installed in place of the first, which can be installed again.
                Tap("paintshop_01_arrow01");
                // The second paint is paid from the 9 gold left and is installed on WeaponInfo_01
                // in place of Paint_01.
                Tap("paintshop_01_buybtn01");
                Assert.Equal("Paint_02", GameData.Instance.GetPaintInfoByWeapon("WeaponInfo_01").ID);
                Tap("paintshop_01_arrow02");
                Assert.NotNull(Ui(panel + "paintshop_01_install"));
                // Paint_01, owned but no longer installed, shows the install panel; reinstalling
                // keeps its refill switch off, so the flag is kept per paint.
                Tap("paintshop_01_installbtn01");
                Assert.Equal("Paint_01", GameData.Instance.GetPaintInfoByWeapon("WeaponInfo_01").ID);
                Assert.False(GameData.Instance.GetPaintInfo("Paint_01").recharge);

                // The arrows step from the paint tapped in the list.
                Tap("PaintInfo002/weaponshop_01_weapon01");
                // The arrows step from the entry tapped in the list, not from the paint shown
                // before.
                Tap("paintshop_01_arrow01");
                Assert.Equal(GameData.Instance.GetItemInfo("Paint_04").name, Text(panel + "paintshop_01_info/main_title0"));
                Back<MainState>();
                GameRun.EndProgram();
            }
        }
    }
}
