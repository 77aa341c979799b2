/*
 * Plays missions in the headless Playing scene with the same command lines a player's input maps
 * to: taps, slides, drags, presses, releases and keys. The tests load a mission from the main menu
 * and from the mission screen. They check the HUD, view limits, zoom and scope, firing, the reload
 * time, the breath-hold slow motion, power-ups, pause paths and the tutorials. Tests set GameData,
 * PlayerPrefs and GameContext before or during play. They then assert on the player rig, the
 * spawns, HUD labels and Time.timeScale, polling with GameRun.RunUntil wherever the result comes
 * frames later. PlayerPrefs tutorial keys such as "T_1" mark a tutorial as done, so setting one
 * before play skips it.
 */
using System.Collections.Generic;
using System.Reflection;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// The Playing scene: a mission loads from the main menu and from the mission screen, the HUD,
    /// looking, zooming, firing, reloading, the skills, pause and the mission tutorials.
    /// </summary>
    public class PlayingTests
    {
        static MissionInfo Mission(string id)
        {
            // List.Find gives null when no mission has the ID.
            return GameData.Instance.GetMissionInfos().Find(m => m.ID == id);
        }

        static string Text(string path)
        {
            // Reads the text of the UILabel on the HUD object at the path.
            return Hud(path).GetComponent<UILabel>().text;
        }

        /// <summary>Starts the game and plays the main menu's first mission, its tutorial done or not.</summary>
        static void PlayFirstMission(bool tutorialDone)
        {
            GameRun.StartProgram();
            // Set before the Play tap, so the mission loads with its tutorial already marked as
            // done; with false the tutorial runs.
            if (tutorialDone)
                PlayerPrefs.SetInt("T_1", 1);
            // The Play button is addressed under tutorial_panel, as the main menu shows it on this
            // start.
            Run("tap tutorial_panel/main_playpanel/main_playbutton");
            WaitForMission();
        }

        [Fact]
        public void TheFirstPlayLoadsTheTrainingMissionWithItsMapSpawnsGunAndClock()
        {
            using (GameRun run = new GameRun())
            {
                GameRun.StartProgram();
                // The first paint for the training rifle is given a count of 2 and installed, so
                // the load can be seen spending one.
                PaintInfo paint = GameData.Instance.GetPaintInfos("WeaponInfo_01")[0];
                GameData.Instance.UpdateItemInfo(paint.ID, 2);
                GameData.Instance.InstallPaintInfo("WeaponInfo_01", paint.ID);
                // A nonzero headshot count that the mission start has to reset to 0.
                GameContext.Instance.og_headshot_count = 3;

                List<float> bar = new List<float>();
                Run("tap tutorial_panel/main_playpanel/main_playbutton");
                // Records each new fill value of the loading bar, skipping repeats, until the
                // mission is running, with a limit of 30.
                Assert.True(GameRun.RunUntil(() =>
                {
                    float fill = NGUIManager.Instance.loadingUs.fillAmount;
                    if (bar.Count == 0 || bar[bar.Count - 1] != fill)
                        bar.Add(fill);
                    return InMission();
                }, 30));
                int at06 = bar.IndexOf(0.6f), at08 = bar.IndexOf(0.8f);
                // The bar must pass 0.6, then 0.8, and reach 1 after that. IndexOf compares exact
                // floats, so these fill values have to be set exactly. On failure the recorded
                // values are shown.
                Assert.True(at06 >= 0 && at08 > at06 && bar.LastIndexOf(1f) > at08, string.Join(" ", bar));

                // The default blocks (the c0 ones are for mid and high devices), the two spawns.
                Assert.Equal(4, SceneMapDistrict.Instance.sceneMapBlocks.Count);
                // One of the default blocks is looked up by name under the district root.
                Assert.NotNull(GameObject.Find("_SceneMapDistrict/b04"));
                Assert.NotNull(GameObject.Find("_SpawnManager/_MissionInfo_01_SpawnInfo_002_NormalManController"));
                // The rig starts at the first spawn info of the training.
                Assert.Equal("MissionInfo_01_SpawnInfo_001", Rig.aimPosition.spawnInfo.ID);
                Assert.Equal(new Vector3(0, 1, 0), Rig.transform.position);

                // The gun in hand, with the training's magazine of 3; the HUD of the training.
                Assert.IsType<SniperRifle>(Rig.gun);
                // The gun hangs under the rig's gun parent transform.
                Assert.Same(Rig.gunParentTrans, Rig.gun.transform.parent);
                Assert.Equal(Rig.gun.weaponInfo.GetCartCurrent().ToString(), Text("play_01_panelbullet/play_01_currentcart"));
                // The objective label, with its count in colour markup.
                Assert.Equal("Zoom in and take out the target.([ff0000]0/1[-])", Text("play_01_target01"));
                // The training shows neither the skill panel nor the slow-motion button.
                Assert.False(Hud("play_01_panelskill01").activeSelf);
                Assert.False(Hud("play_01_slowmotion01p").activeSelf);

                // Loading the mission spent one of the two paints.
                Assert.Equal(1, GameData.Instance.GetItemInfo(paint.ID).count);
                Assert.Equal(0, GameContext.Instance.og_headshot_count);
                Frames(2.5f);
                // The time used counts whole units: 2.5 of frames reads as 2.
                Assert.Equal(2, GameContext.Instance.og_time_used);

                // The win expression listens: the target count reaching the goal ends the mission.
                GameContext.Instance.og_kill_target_count = 1;
                // Waits for the game's log line that the mission ended.
                Assert.True(GameRun.RunUntil(() => run.Lines().Contains("sasa--GameManager--任务完成"), 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AMissionStartedOnTheMissionScreenLoadsWithItsWeaponAndPowerUps()
        {
            using (GameRun run = new GameRun())
            {
                // The three trainings played (and the menu's tutorial with them).
                GameRun.StartProgram();
                List<MissionInfo> missions = GameData.Instance.GetMissionInfos();
                // Marks missions 0 to 2 done in the first run's data.
                for (int i = 0; i < 3; i++)
                {
                    missions[i].is_done = true;
                    GameData.Instance.Update(missions[i]);
                }
                // Marks the menu's Play tutorial as done, and saves the preferences before the
                // restart so the new run reads them.
                PlayerPrefs.SetInt("T_MainPlay", 1);
                PlayerPrefs.Save();
                GameRun.StartProgram();
                // Energy before the start, to check that one point is spent.
                int energy = GameData.Instance.GetItemInfo("item03").count;
                Run("tap main_playbutton");
                // Waits until the mission screen is current and the manager is no longer locked,
                // so the next taps land on it.
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is MissionState && !NGUIManager.Instance.IsLocked, 10));
                // The assault tab selects its first mission, MissionInfo_14, which the assertion
                // below expects.
                Run("tap mission_assaultbutton");
                Run("tap mission_startbutton");
                WaitForMission();

                Assert.Equal("MissionInfo_14", GameManager.Instance.playingSceneParam.missionInfo.ID);
                Assert.Equal(energy - 1, GameData.Instance.GetItemInfo("item03").count);
                Assert.IsType<AssaultRifle>(Rig.gun);
                Assert.Equal("Take down the target with your assault rifle.([ff0000]0/1[-])", Text("play_01_target01"));
                // This mission shows the skill panel but not the slow-motion button.
                Assert.True(Hud("play_01_panelskill01").activeSelf);
                Assert.False(Hud("play_01_slowmotion01p").activeSelf);
                // The explosive power-up shows a count of 5 before any use.
                Assert.Equal("5", Text("play_01_panelskill01/play_01_skill02P/play_01_nub101"));
                Assert.Equal("Explosive", Text("play_01_panelskill01/play_01_skill02P/play_01_skilname01"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void DraggingTurnsTheViewAndTheZoomSliderAimsThroughTheScope()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                // Half zoom moves the player into Aim with the scope on.
                Run("slide playing_zoom 0.5");
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim) && PlayerZoom.Instance.scope.enabled, 10));
                // The magnification label is "x" followed by digits.
                Assert.Matches("^x[0-9]+$", Text("playing_scope/playing_multiple"));
                // The scope keeps the distance of the last hit: the target, straight ahead of the
                // view before it moved to its aim position.
                Assert.Equal("60m", Text("playing_scope/playing_distance"));

                // The training starts 15 degrees left of the target.
                Assert.Equal(-15, Rig.viewLocalEuler.y);
                // A yaw of 15 brings y from -15 to 0. The pitch argument of 0.5 lands as -0.5 on
                // x.
                Turn(15, 0.5f);
                Assert.Equal(-0.5f, Rig.viewLocalEuler.x, 3);
                Assert.Equal(0, Rig.viewLocalEuler.y, 3);
                Frames(0.1f);
                // After a frame the transform carries the pitch; -0.5 degrees reads as 360 - 0.5 =
                // 359.5.
                Assert.Equal(359.5f, Rig.transform.localEulerAngles.x, 2);
                // The distance label keeps the last hit's value after the turn.
                Assert.Equal("60m", Text("playing_scope/playing_distance"));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheViewStopsAtTheAimPositionsLimitsOnEitherSide()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                // A drag far past any limit in both axes, to reach the clamps.
                Run("drag playing_rotateview -100000 100000");
                // x holds the pitch and y the yaw: pitch is clamped to ±30 and yaw to ±60.
                Assert.Equal(new Vector2(-30, -60), Rig.viewLocalEuler);
                Frames(0.1f);
                // The transform reports -60 as 300 and -30 as 330; they stay at the limits.
                Assert.Equal(300, Rig.transform.localEulerAngles.y, 2);
                Assert.Equal(330, Rig.transform.localEulerAngles.x, 2);
                Run("drag playing_rotateview 100000 -100000");
                // The opposite drag clamps to the positive limits.
                Assert.Equal(new Vector2(30, 60), Rig.viewLocalEuler);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheSniperScopesInThenShootsOncePerFireRateAndAHeadShotCounts()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                int headShots = 0;
                DoodleLegion.Instance.EventRegister<jalriNor.Sniper.Messages.HeadShotEvent>(e => headShots++);
                // The F key scopes in; the wait below lets the zoom settle into Aim.
                Run("key F");
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim) && PlayerZoom.Instance.scope.enabled, 10));
                Assert.Equal("3", Text("play_01_panelbullet/play_01_currentcart"));

                // Off the man: one shot, and a second press within the fire rate does nothing.
                Fire();
                // Polled, because the magazine label drops some frames after the shot.
                Assert.True(GameRun.RunUntil(() => Text("play_01_panelbullet/play_01_currentcart") == "2", 5));
                Fire();
                Frames(1f);
                // After a further second of frames, the second press has still fired nothing.
                Assert.Equal("2", Text("play_01_panelbullet/play_01_currentcart"));

                // Back on the man and up to his head: the kill-cam plays, then the head shot lands.
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim), 10));
                // Yaw 15 faces the man. The pitch is the angle whose tangent is 0.75 over the 60
                // of the scope distance: atan(0.0125), about 0.716 degrees.
                Turn(15, Mathf.Atan2(0.75f, 60) * Mathf.Rad2Deg);
                Frames(0.1f);
                // The crosshair ray now hits the head bone's collider.
                Assert.Equal("Bip001 Head", Rig.shotInfo.raycastHit.collider.name);
                Fire();
                NormalManController man = (NormalManController)SpawnManager.Instance.GetSpawnItem("MissionInfo_01_SpawnInfo_002");
                Assert.True(GameRun.RunUntil(() => man.propertyInfo.currentHp <= 0, 10));
                Assert.Equal("1", Text("play_01_panelbullet/play_01_currentcart"));
                // The expected hit points work out to 20 - (int)(24.0) = -4.
                Assert.Equal(20 - (int)(20 * 1.2f), man.propertyInfo.currentHp);
                Assert.Equal(1, headShots);
                Assert.Equal(1, GameContext.Instance.og_headshot_count);
                // The kill is counted as a target some frames after the hit.
                Assert.True(GameRun.RunUntil(() => GameContext.Instance.og_kill_target_count == 1, 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheAssaultRifleFiresWhileHeldAndABodyShotTakesItsDamage()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_14");
                WeaponInfo weapon = Rig.gun.weaponInfo;
                int cart = weapon.GetCartCurrent();
                // Turns well off the target so the held fire hits nothing.
                Run("drag playing_rotateview 300 0");
                Run("press play_01_firebtn01");
                // Held for 3.5 fire-rate intervals, which leaves room for three or four shots
                // depending on where the frames fall; hence the range below.
                Frames(weapon.fire_rate * 3.5f);
                Run("release play_01_firebtn01");
                // After the release the player returns to Idle.
                Assert.True(GameRun.RunUntil(() => Rig.fsmMachine.CurrentEnum == PlayerState.Idle, 5));
                int left = Rig.gun.current_cart;
                Assert.InRange(left, cart - 4, cart - 3);
                Assert.Equal(left.ToString(), Text("play_01_panelbullet/play_01_currentcart"));
                Frames(1f);
                // No shot is fired after the release: the count holds over another second.
                Assert.Equal(left, Rig.gun.current_cart);

                Run("drag playing_rotateview -300 0");
                Frames(0.1f);
                // Back on target, the ray hits the body bone's collider.
                Assert.Equal("Bip001 Spine1", Rig.shotInfo.raycastHit.collider.name);
                Run("press play_01_firebtn01");
                // A press of 0.05 is shorter than the wait between shots asserted above, so one
                // shot is expected.
                Frames(0.05f);
                Run("release play_01_firebtn01");
                NormalManController man = (NormalManController)SpawnManager.Instance.GetSpawnItem("MissionInfo_14_SpawnInfo_002");
                // A body shot takes the plain current damage off 20 hit points, with no head
                // multiplier, and counts no headshot.
                Assert.Equal(20 - weapon.GetDamageCurrent(), man.propertyInfo.currentHp);
                Assert.Equal(0, GameContext.Instance.og_headshot_count);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AReloadTakesOneAndAHalfSecondsPlusEightHundredOverTheReloadStatSquared()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                // A full magazine is not reloaded.
                Run("tap play_01_change01");
                Frames(0.2f);
                Assert.Equal(PlayerState.Idle, Rig.fsmMachine.CurrentEnum);

                ScopeIn();
                Fire();
                Assert.True(GameRun.RunUntil(() => Text("play_01_panelbullet/play_01_currentcart") == "2", 5));
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim), 10));

                // With one round spent the tap starts a reload.
                Run("tap play_01_change01");
                Assert.True(GameRun.RunUntil(() => Rig.fsmMachine.CurrentEnum == PlayerState.Reload, 5));
                // Timing starts once the Reload state is seen, so the measured span begins at the
                // reload itself.
                float start = Time.time;
                Assert.True(PlayerZoom.Instance.reloading.enabled);
                Assert.True(GameRun.RunUntil(() => Text("play_01_panelbullet/play_01_currentcart") == "3", 10));
                // The training rifle's reload stat is 35.
                Assert.Equal(1.5f + 800f / (35 * 35), Time.time - start, 1);
                // After the reload the player returns to Aim and the reloading indicator turns
                // off.
                Assert.True(GameRun.RunUntil(() => Rig.fsmMachine.CurrentEnum == PlayerState.Aim && !PlayerZoom.Instance.reloading.enabled, 5));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void AnEmptyMagazineIsRefilledOnTheNextPress()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                ScopeIn();
                // Fires the three rounds one by one, waiting for Aim before each shot and for the
                // label to show the count left.
                for (int left = 2; left >= 0; left--)
                {
                    Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim), 10));
                    Fire();
                    int shown = left;
                    Assert.True(GameRun.RunUntil(() => Text("play_01_panelbullet/play_01_currentcart") == shown.ToString(), 5));
                    }
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim), 10));
                // Pressing fire on an empty magazine starts a reload instead of a shot.
                Fire();
                Assert.True(GameRun.RunUntil(() => Rig.fsmMachine.CurrentEnum == PlayerState.Reload, 5));
                Assert.True(GameRun.RunUntil(() => Text("play_01_panelbullet/play_01_currentcart") == "3", 10));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void HoldingBreathSlowsTimeForItsSpanThenCoolsDown()
        {
            using (GameRun run = new GameRun())
            {
                // This mission shows the slow-motion button from the start.
                PlayFromMissionScreen("MissionInfo_04");
                Assert.True(Hud("play_01_slowmotion01p").activeSelf);
                ScopeIn();
                // Scoping in enables the button's collider so it can be tapped.
                Assert.True(Hud("play_01_slowmotion01p").GetComponent<Collider>().enabled);
                Run("tap play_01_slowmotion01p");
                // The tap slows time to a tenth at once.
                Assert.Equal(0.1f, Time.timeScale);
                float start = Time.time;
                Assert.True(GameRun.RunUntil(() => Time.timeScale == 1, 5));
                // 3 s of slowed time: 0.3 s of game time.
                Assert.Equal(3 * 0.1f, Time.time - start, 1);

                // The button's bar fills again over 5 s; until then it does nothing.
                TweenProgress cooldown = Hud("play_01_slowmotion01p").GetComponent<TweenProgress>();
                Assert.True(cooldown.enabled);
                // A tap during the cooldown leaves the time scale at 1.
                Run("tap play_01_slowmotion01p");
                Assert.Equal(1f, Time.timeScale);
                // 5.2 of frames, a little over the 5 of the cooldown.
                Frames(5.2f);
                Assert.Equal(1f, Hud("play_01_slowmotion01p").GetComponent<UISprite>().fillAmount);
                Run("tap play_01_slowmotion01p");
                Assert.Equal(0.1f, Time.timeScale);

                // A shot while holding breath flies as a bullet and lands a moment later.
                Fire();
                // A bullet from the recycle pool is in use while it flies.
                Assert.True(GameRun.RunUntil(() => BulletRecycle.Instance.recycleItems.Exists(b => b.isUsing), 5));
                Assert.True(GameRun.RunUntil(() => GameContext.Instance.og_kill_target_count == 1, 10));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void PowerUpsSpendOneItemAndHoldTheirEffect()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_14");
                // The first skill turns on unlimited rounds and spends one item05, leaving 4 in
                // the data and on the label.
                Run("tap play_01_skill01P/play_01_skilbtn01");
                Assert.True(Rig.gun.isUnlimit);
                Assert.Equal(4, GameData.Instance.GetItemInfo("item05").count);
                Assert.Equal("4", Text("play_01_panelskill01/play_01_skill01P/play_01_nub101"));
                // The "_P" sprite marks the skill as active.
                Assert.Equal("bn_skill_01_P", Hud("play_01_panelskill01/play_01_skill01P/play_01_skilbtn01").GetComponent<UISprite>().spriteName);
                Run("drag playing_rotateview 300 0");
                Run("press play_01_firebtn01");
                Frames(1f);
                Run("release play_01_firebtn01");
                // With unlimited rounds the magazine label shows "--", and a second of held fire
                // leaves the magazine count full.
                Assert.Equal("--", Text("play_01_panelbullet/play_01_currentcart"));
                Assert.Equal(Rig.gun.weaponInfo.GetCartCurrent(), Rig.gun.current_cart);

                // An explosive round: the next hit blasts and the button is ready again.
                Run("tap play_01_skill02P/play_01_skilbtn01");
                // The explosive round spends one item04.
                Assert.True(Rig.gun.isExplode);
                Assert.Equal(4, GameData.Instance.GetItemInfo("item04").count);
                Run("drag playing_rotateview -300 0");
                Run("press play_01_firebtn01");
                Frames(0.05f);
                Run("release play_01_firebtn01");
                // One shot uses up the explosive round, and the button's sprite loses the active
                // suffix.
                Assert.False(Rig.gun.isExplode);
                Assert.Equal("bn_skill_01", Hud("play_01_panelskill01/play_01_skill02P/play_01_skilbtn01").GetComponent<UISprite>().spriteName);
                // The blast counts kills in the explode statistic.
                Assert.True(GameContext.Instance.st_explode_killed > 0);
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void APowerUpWithNoneLeftOpensTheBuyDialogOnHighDevicesAndThermalOutlinesTheTarget()
        {
            // The private static flag on SysInfoManager is reached by reflection, so the device
            // tier can be worked out again after a resolution change.
            FieldInfo inited = typeof(SysInfoManager).GetField("sInited", BindingFlags.NonPublic | BindingFlags.Static);
            using (GameRun run = new GameRun())
            {
                try
                {
                    // A low device: nothing happens with none left.
                    PlayFromMissionScreen("MissionInfo_14");
                    // Removes five of the item, so the next tap finds none left.
                    GameData.Instance.UpdateItemInfo("item05", -5);
                    Run("tap play_01_skill01P/play_01_skilbtn01");
                    Frames(0.5f);
                    Assert.False(Rig.gun.isUnlimit);
                    // On the low device the tap changes nothing and no dialog opens.
                    Assert.IsType<PlayingState>(NGUIManager.Instance.CurrentState);

                    // A high device opens the dialog for that power-up, and has thermal vision.
                    Screen.SetResolution(1280, 720, true);
                    // Cleared after the resolution change so the next check reads the new
                    // resolution.
                    inited.SetValue(null, false);
                    Run("tap play_01_skill01P/play_01_skilbtn01");
                    Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PowerUpsBuyState, 5));
                    Assert.Equal("Infinite", GameObject.Find("UI Root/Camera/PowerUpsBuyState/buyitem_01panel/buyitem_01_panel01/buyitem_01_itemtxt1").GetComponent<UILabel>().text);
                    Assert.False(Rig.gun.isUnlimit);
                    Run("tap buyitem_01_close");
                    // Closing returns to Playing; the wait also requires the time scale to be back
                    // at 1.
                    Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PlayingState && Time.timeScale == 1, 5));

                    // The third skill spends one item06 and gives the man the rim shader.
                    Run("tap play_01_skill03P/play_01_skilbtn01");
                    Assert.Equal(4, GameData.Instance.GetItemInfo("item06").count);
                    AbsSpawnItem man = SpawnManager.Instance.GetSpawnItem("MissionInfo_14_SpawnInfo_002");
                    Material rim = man.GetComponent<SkinnedMeshRenderer>().material;
                    Assert.Equal(EagleEyeSkill.EAGLEEYE_SHADER, rim.shader.name);
                    // Green while he is in the crosshair.
                    Assert.Equal(Color.green, rim.GetColor("_RimColor"));
                }
                finally
                {
                    // Restores the resolution and clears the flag again, so later tests in the
                    // process see the low device.
                    Screen.SetResolution(800, 480, true);
                    inited.SetValue(null, false);
                }
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void PauseStopsTimeAndLeadsBackToTheMissionOrOutToTheMissionScreenOrMenu()
        {
            using (GameRun run = new GameRun())
            {
                PlayFirstMission(true);
                // Gives the player the training rifle, so the later start from the mission screen
                // passes the weapon gate.
                GameData.Instance.UpdateItemInfo("WeaponInfo_01", 1);
                Run("tap play_01_pause01");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PauseState, 5));
                // The pause screen stops time completely.
                Assert.Equal(0, Time.timeScale);
                Assert.Equal("TRAINING 01", GameObject.Find("UI Root/Camera/PauseState/pausepanel/pause_detail/pause_panelpause/pause_mission_title").GetComponent<UILabel>().text);
                // The start button resumes: Playing is current again and time runs at 1.
                Run("tap pause_startbutton");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PlayingState && !NGUIManager.Instance.IsLocked, 5));
                Assert.Equal(1, Time.timeScale);

                // Escape opens the same pause screen.
                Run("key Escape");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PauseState && !NGUIManager.Instance.IsLocked, 5));
                // This button leaves for the mission screen, which shows the mission just left.
                Run("tap pause_btn02c");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is MissionState && !NGUIManager.Instance.IsLocked, 20));
                Assert.Equal("TRAINING 01", GameObject.Find("UI Root/Camera/MissionState/missionpanel/mission_detail/mission_panelmission/mission_title").GetComponent<UILabel>().text);

                // Starting from the mission screen loads the mission again, now through the start
                // gate.
                Run("tap mission_startbutton");
                WaitForMission();
                Run("tap play_01_pause01");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PauseState && !NGUIManager.Instance.IsLocked, 5));
                // This button leaves for the main menu.
                Run("tap pause_btn03c");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is MainState && !NGUIManager.Instance.IsLocked, 20));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void TheFirstMissionsTutorialTeachesZoomAimAndFire()
        {
            using (GameRun run = new GameRun())
            {
                // With "T_1" unset, the first mission opens its tutorial.
                PlayFirstMission(false);
                Assert.Equal("拉进放大", SniperTutorialManager.Instance.label.text);
                // The HUD zoom slider stays hidden; the tutorial panel's own slider is the one
                // moved.
                Assert.False(Hud("playing_zoom").activeSelf);
                Run("slide tutorial_panel/playing_zoom 0.5");
                Assert.True(GameRun.RunUntil(() => SniperTutorialManager.Instance.CurrentTutorial is Mission1Aim, 5));
                Assert.True(Hud("playing_zoom").activeSelf);
                // The tutorial's slide carries over to the player's zoom slider value.
                Assert.Equal(0.5f, PlayerZoom.Instance.slider.value);
                Assert.Equal("瞄准目标", SniperTutorialManager.Instance.label.text);

                // The aim step ends, and time stops, once the target is in the crosshair.
                Assert.True(GameRun.RunUntil(() => Settled(PlayerState.Aim), 5));
                // The aim step waits: the training starts 15 degrees off the target, so a second
                // of frames in Aim does not end it.
                Frames(1f);
                Assert.IsType<Mission1Aim>(SniperTutorialManager.Instance.CurrentTutorial);
                // Turning the 15 degrees through the tutorial panel's view control puts the target
                // in the crosshair.
                Turn(15, 0, "tutorial_panel/playing_rotateview");
                Assert.True(GameRun.RunUntil(() => SniperTutorialManager.Instance.CurrentTutorial is Mission1Fire, 5));
                Assert.Equal("开枪击毙", SniperTutorialManager.Instance.label.text);
                Assert.Equal(0, Time.timeScale);
                // The tutorial is not marked done until the shot is fired.
                Assert.Equal(0, PlayerPrefs.GetInt("T_1", 0));
                // Firing through the tutorial panel marks the tutorial done and restarts time at
                // once, with no frames run in between.
                Run("tap tutorial_panel/play_01_firebtn01");
                Assert.Equal(1, PlayerPrefs.GetInt("T_1", 0));
                Assert.Equal(1, Time.timeScale);
                Assert.True(GameRun.RunUntil(() => GameContext.Instance.og_kill_target_count == 1, 10));
                GameRun.EndProgram();
            }
        }

        [Fact]
        public void ASkillTutorialRunsOnceInItsMission()
        {
            using (GameRun run = new GameRun())
            {
                // This mission opens the unlimited-rounds skill tutorial first.
                PlayFromMissionScreen("MissionInfo_13");
                Assert.IsType<SkillUnlimitCart>(SniperTutorialManager.Instance.CurrentTutorial);
                Assert.Equal(GameContext.Instance.txt_itemtutorial_03, SniperTutorialManager.Instance.label.text);
                // Tapping the skill through the tutorial panel uses it, marks the tutorial done
                // and hides the panel.
                Run("tap tutorial_panel/play_01_skill01P/play_01_skilbtn01");
                Assert.True(Rig.gun.isUnlimit);
                Assert.Equal(1, PlayerPrefs.GetInt("T_SkillUnlimitCart", 0));
                Assert.False(SniperTutorialManager.Instance.panel.gameObject.activeSelf);

                // Leaves through pause to the mission screen, then starts the same mission again.
                Run("tap play_01_pause01");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is PauseState && !NGUIManager.Instance.IsLocked, 5));
                Run("tap pause_btn02c");
                Assert.True(GameRun.RunUntil(() => NGUIManager.Instance.CurrentState is MissionState && !NGUIManager.Instance.IsLocked, 20));
                Run("tap mission_startbutton");
                WaitForMission();
                // On the second play the tutorial key is set, so no tutorial runs and the panel
                // stays hidden.
                Assert.False(SniperTutorialManager.Instance.IsRunning());
                Assert.False(SniperTutorialManager.Instance.panel.gameObject.activeSelf);
                GameRun.EndProgram();
            }
        }
    }
}
