/*
 * Plays whole missions headless through the static helpers of GameRun and checks the world, the
 * HUD and the saved results against fixed numbers. Each test opens a GameRun in a using block and
 * starts a mission from the mission screen, with StartFromMissionScreen (optionally with a setup
 * callback) or PlayFromMissionScreen. It then acts with taps, drags and shots, polls with RunUntil
 * until the game reaches the expected state, and finishes with EndProgram. The tests find spawned
 * people, props and cars by their mission-scoped spawn IDs and read the game through shared
 * singletons (SpawnManager, GameContext, GameManager, NGUIManager, GameData). Most tests act on
 * the world through ShootAt, which brings the sniper to a ready aim, reloads, turns the view and
 * fires once.
 */
using System.Collections.Generic;
using jalriNor.Cs;
using jalriNor.Excel;
using jalriNor.Legion;
using jalriNor.Sniper.Messages;
using jalriNor.Unity;
using UnityEngine;
using Xunit;
using static Tests.GameRun;

namespace Tests
{
    /// <summary>
    /// The Playing scene's world and the mission's end: the wanted briefing, people, cars, props,
    /// practice targets, the player's moves, Easter and soccer missions, win, lose and rewards,
    /// each mission played headless from the mission screen.
    /// </summary>
    public class WorldTests
    {
        /// <summary>
        /// Looks a spawned item up by its spawn ID in SpawnManager; the IDs follow the pattern of
        /// the mission ID plus a SpawnInfo suffix.
        /// </summary>
        static AbsSpawnItem Spawn(string id) { return SpawnManager.Instance.GetSpawnItem(id); }

        /// <summary>
        /// A direct cast, so an ID that names a car, a prop or a target board throws
        /// InvalidCastException instead of returning null.
        /// </summary>
        static AbsManController Man(string id) { return (AbsManController)Spawn(id); }

        /// <summary>
        /// Reads the state the man's state machine is in now, as a ManState value.
        /// </summary>
        static ManState State(string id) { return Man(id).fsmMachine.CurrentEnum; }

        /// <summary>
        /// Reads an int from GameContext's key-value store; the tests use it for per-group kill
        /// counters such as group_3_killed.
        /// </summary>
        static int Kv(string key) { return GameContext.Instance.GetKv<int>(key); }

        /// <summary>
        /// Polls for up to the given seconds (10 by default) until the NGUI state is of type T and
        /// no longer locked, so a screen still in transition does not count as shown.
        /// </summary>
        static bool Shown<T>(int seconds = 10)
        {
            return RunUntil(() => NGUIManager.Instance.CurrentState is T && !NGUIManager.Instance.IsLocked, seconds);
        }

        /// <summary>Drags the view until the crosshair is on that point.</summary>
        static void AimAt(Vector3 point)
        {
            // Expresses the direction from the real camera to the point in the aim position's
            // local frame, so yaw and pitch are measured against the rig's resting facing.
            Vector3 way = Rig.aimPosition.transform.InverseTransformDirection(point - Rig.realCamera.transform.position);
            float yaw = Mathf.Atan2(way.x, way.z) * Mathf.Rad2Deg;
            // Pitch is the negated elevation, since a positive x rotation in Unity tilts the view
            // down. For example, a point 6 m right of and 50 m ahead of the camera at its own
            // height gives a yaw of about 6.84 degrees and a pitch of 0.
            float pitch = -Mathf.Atan2(way.y, new Vector2(way.x, way.z).magnitude) * Mathf.Rad2Deg;
            // Turn is given the change needed from the current view angles rather than the
            // absolute angles; the short wait after it lets the view settle before the next step
            // fires.
            Turn(yaw - Rig.viewLocalEuler.y, Rig.viewLocalEuler.x - pitch);
            Frames(0.1f);
        }

        /// <summary>
        /// Shoots once at the point, scoping in first when the sniper is not aiming; an empty
        /// magazine is refilled first.
        /// </summary>
        static void ShootAt(Vector3 point)
        {
            // A shot can only start from a settled Aim or Idle state, so the helper first waits
            // out any animation or reload left from an earlier shot.
            Assert.True(RunUntil(() => Settled(PlayerState.Aim) || Settled(PlayerState.Idle), 10));
            if (Settled(PlayerState.Idle))
                ScopeIn();
            // With no cartridge left, Fire starts a reload instead of a shot. The helper then
            // waits until the gun is full and the sniper is back in Aim before it turns the view.
            if (Rig.gun.current_cart == 0)
            {
                Fire();
                Assert.True(RunUntil(() => Rig.gun.IsFull() && Settled(PlayerState.Aim), 10));
            }
            AimAt(point);
            // The cartridge count is recorded after aiming, so that the wait below sees exactly
            // one round spent and can tell that the shot really left the gun.
            int cart = Rig.gun.current_cart;
            Fire();
            Assert.True(RunUntil(() => Rig.gun.current_cart == cart - 1, 5));
        }

        /// <summary>The win screen has rolled up its rewards and shows its buttons.</summary>
        static bool WinShown()
        {
            // Waits for the win_01_panelnext widget as well as the WinState itself. The 20 s limit
            // leaves time for the reward roll-up, which runs before the panel's buttons exist.
            return RunUntil(() => NGUIManager.Instance.CurrentState is WinState && !NGUIManager.Instance.IsLocked
                && Ui("WinState/win_01panel/win_01_panelnext") != null, 20);
        }

        /// <summary>
        /// The wanted briefing freezes time (timeScale 0) and shows the target's model on the
        /// phone, which hangs from the gun's parent. The posed copy sits on the Wanted layer with
        /// its controller disabled. A drag hides it, restores timeScale 1 and moves the phone back
        /// under the Wanted object; pausing shows it again and resuming hides it.
        /// </summary>
        [Fact]
        public void AWantedTargetIsShownOnThePhoneUntilTheViewIsDraggedAndAgainWhilePaused()
        {
            using (GameRun run = new GameRun())
            {
                StartFromMissionScreen("MissionInfo_03");
                Assert.True(RunUntil(() => GameManager.Instance.wanted != null && GameManager.Instance.wanted.show && !NGUIManager.Instance.IsLocked, 30));
                Wanted wanted = GameManager.Instance.wanted;
                Assert.Equal(0, Time.timeScale);
                Assert.Same(Rig.gunParentTrans, wanted.phoneGo.transform.parent);
                AbsManController posed = wanted.GetComponentInChildren<AbsManController>();
                Assert.Equal("MissionInfo_03_SpawnInfo_002", posed.spawnInfo.ID);
                Assert.Equal(LayerMask.NameToLayer("Wanted"), posed.gameObject.layer);
                Assert.False(posed.enabled);

                Run("drag playing_rotateview 30 0");
                Assert.True(RunUntil(() => !wanted.show && !NGUIManager.Instance.IsLocked, 5));
                Assert.Equal(1, Time.timeScale);
                Assert.Same(wanted.transform, wanted.phoneGo.transform.parent);

                Run("tap play_01_pause01");
                Assert.True(Shown<PauseState>());
                Assert.True(wanted.show);
                Run("tap pause_startbutton");
                Assert.True(Shown<PlayingState>());
                Assert.False(wanted.show);
                Assert.Equal(1, Time.timeScale);
                EndProgram();
            }
        }

        /// <summary>
        /// The walker covers about 1.4 m over Frames(1) while walking and about 3.5 m while
        /// running, each checked to one decimal place. He ends idle at (40, 0, 40) while the talker
        /// nearby stays in Talk. One body shot raises the mission's kill count, his group's counter
        /// and the player's running total by one each, and records his spawn ID as killed_id; the
        /// target count stays 0 because he is not the target.
        /// </summary>
        [Fact]
        public void PeopleWalkToTheirPointRunOnFromATriggerZoneStopAndCountWhenKilled()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_05");
                AbsManController walker = Man("MissionInfo_05_SpawnInfo_004");
                Assert.Equal(ManState.Talk, State("MissionInfo_05_SpawnInfo_003"));
                Assert.Equal(ManState.WalkTo, walker.fsmMachine.CurrentEnum);
                Vector3 from = walker.transform.position;
                Frames(1);
                Assert.Equal(1.4f, Vector3.Distance(from, walker.transform.position), 1);

                // He walks into the zone on his way: it sends him E_Arrive, and he runs.
                Assert.True(RunUntil(() => walker.fsmMachine.CurrentEnum == ManState.RunTo, 10));
                Assert.InRange(Vector3.Distance(new Vector3(15, 0, 45), walker.transform.position), 1f, 2f);
                from = walker.transform.position;
                Frames(1);
                Assert.Equal(3.5f, Vector3.Distance(from, walker.transform.position), 1);
                Assert.True(RunUntil(() => walker.fsmMachine.CurrentEnum == ManState.Idle, 30));
                Assert.Equal(new Vector3(40, 0, 40), walker.transform.position);
                Assert.Equal(ManState.Talk, State("MissionInfo_05_SpawnInfo_003"));

                // Shot dead there: counted in his group, the mission's and the player's totals.
                int total = GameContext.Instance.st_enemy_killed_total;
                ShootAt(walker.spin1Trans.position);
                Assert.True(RunUntil(() => GameContext.Instance.og_kill_count == 1, 5));
                Assert.True(walker.IsDead());
                Assert.Equal(walker.spawnInfo.ID, GameContext.Instance.killed_id);
                Assert.Equal(1, Kv("group_3_killed"));
                Assert.Equal(total + 1, GameContext.Instance.st_enemy_killed_total);
                Assert.Equal(0, GameContext.Instance.og_kill_target_count);
                Assert.Equal("", GameContext.Instance.GetKv<string>("TMP_TAG"));
                EndProgram();
            }
        }

        /// <summary>
        /// The listener is registered before the shot so that it records every NpcWarningEvent the
        /// blast raises. After the shot the barrel's object is inactive.
        /// </summary>
        [Fact]
        public void ABarrelKillsWithinFiveMetresCountsTheKillOnceAndSetsTheGuardNearbyAttacking()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_05");
                int total = GameContext.Instance.st_enemy_killed_total;
                List<NpcWarningEvent> warnings = new List<NpcWarningEvent>();
                DoodleLegion.Instance.EventRegister<NpcWarningEvent>(e => warnings.Add(e));
                AbsSpawnItem barrel = Spawn("MissionInfo_05_SpawnInfo_006");
                ShootAt(barrel.transform.position + new Vector3(0, 0.5f, 0));
                Assert.False(barrel.gameObject.activeSelf);

                // The target 2 m away dies, each of his three limbs in the blast; the guard 6 m
                // away lives.
                AbsManController target = Man("MissionInfo_05_SpawnInfo_002");
                // The guard survives: one frame after the target dies his currentHp still reads 20
                // and he is alive. The kill is counted once in og_kill_count and once in
                // og_kill_target_count, although the blast reached more than one of the target's
                // limbs.
                AbsManController guard = Man("MissionInfo_05_SpawnInfo_003");
                Assert.True(RunUntil(() => target.IsDead(), 5));
                Frames(1);
                Assert.False(guard.IsDead());
                Assert.Equal(20, guard.propertyInfo.currentHp);
                Assert.Equal(1, GameContext.Instance.og_kill_count);
                Assert.Equal(1, GameContext.Instance.og_kill_target_count);
                Assert.Equal(1, Kv("group_1_killed"));
                Assert.Equal(total + 1, GameContext.Instance.st_enemy_killed_total);
                Assert.Equal("Target", GameContext.Instance.GetKv<string>("TMP_TAG"));
                Assert.Equal(target.spawnInfo.ID, GameContext.Instance.killed_id);

                // The shot landed near the guard: he takes aim at the player, and the HUD is warned.
                Assert.Equal(ManState.Attack, guard.fsmMachine.CurrentEnum);
                // Finds the first warning that asks to be shown; it must name the guard and carry
                // C_UNDERATTACK. The target's death then ends the mission with the win screen.
                NpcWarningEvent warning = warnings.Find(w => w.show);
                Assert.Equal(guard.spawnInfo.ID, warning.id);
                Assert.Equal(NpcWarningEvent.C_UNDERATTACK, warning.content);
                Assert.True(WinShown());
                EndProgram();
            }
        }

        /// <summary>
        /// Each row names a lose-screen button and the NGUI state type it must lead to in the Main
        /// scene.
        /// </summary>
        [Theory]
        [InlineData("lose_01_back01", typeof(MainState))]
        [InlineData("lose_01_goldbtn01", typeof(PowerUpsState))]
        [InlineData("lose_01_goldbtn02", typeof(WeaponUpgradeState))]
        public void AManWithARocketLauncherLosesTheMissionAndTheLoseScreenLeadsOn(string button, System.Type next)
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_06");
                // The rocket man reaching the Rpg state is what loses the mission. The clock reads
                // 19 at that point, and the view yaw matches atan2(6, 50), about 6.84 degrees, to
                // one decimal place.
                Assert.True(RunUntil(() => State("MissionInfo_06_SpawnInfo_003") == ManState.Rpg, 30));
                // 20 s after he appears (the clock shows 1 s less: it waits out the cover).
                Assert.Equal(19, GameContext.Instance.og_time_used);
                // The player turns to face him (6 m right, 50 m ahead).
                Assert.Equal(Mathf.Atan2(6, 50) * Mathf.Rad2Deg, Rig.viewLocalEuler.y, 1);
                Assert.True(Shown<LoseState>());
                Assert.Equal("Time is up. The target got away.", Text("LoseState/lose_01panel/lose_01_wininfo"));
                // Besides the lose text, the dead-glass overlay is enabled and, half a second
                // later, timeScale is 0.
                Assert.True(PlayerZoom.Instance.deadglass.enabled);
                Frames(0.5f);
                Assert.Equal(0, Time.timeScale);

                Run("tap " + button);
                // Any of the buttons loads the Main scene and restores timeScale to 1.
                // IsInstanceOfType lets one check serve all three expected state types.
                Assert.True(RunUntil(() => next.IsInstanceOfType(NGUIManager.Instance.CurrentState) && !NGUIManager.Instance.IsLocked, 20));
                Assert.Equal("Main", Application.loadedLevelName);
                Assert.Equal(1, Time.timeScale);
                // Only the weapon-upgrade row also checks its detail panel: the name label must
                // read the equipped sniper's name in upper case, once the label exists.
                if (next == typeof(WeaponUpgradeState))
                {
                    Assert.True(RunUntil(() => Ui("WeaponUpgradeState/main_weapon_detail/main_name") != null, 5));
                    Assert.Equal(GameData.Instance.GetEquipedWeaponInfo(WeaponInfo.TYPE_SNIPER).name.ToUpper(), Text("WeaponUpgradeState/main_weapon_detail/main_name"));
                }
                EndProgram();
            }
        }

        /// <summary>
        /// The mission is lost when og_time_used reaches 180 or 181 seconds, with the same text as
        /// the rocket-man loss. Restart goes through the Main scene to the mission screen, where
        /// the title for MissionInfo_03 reads SNIPER 04.
        /// </summary>
        [Fact]
        public void WhenTheMissionsTimeIsUpItIsLostAndRestartOpensItsMissionScreen()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_03");
                Assert.True(RunUntil(() => NGUIManager.Instance.CurrentState is LoseState, 60));
                Assert.InRange(GameContext.Instance.og_time_used, 180, 181);
                Assert.True(Shown<LoseState>());
                Assert.Equal("Time is up. The target got away.", Text("LoseState/lose_01panel/lose_01_wininfo"));
                Run("tap lose_01_restart01");
                Assert.True(RunUntil(() => Application.loadedLevelName == "Main", 20));
                OnMissionScreen();
                Assert.Equal("SNIPER 04", Text("MissionState/missionpanel/mission_detail/mission_panelmission/mission_title"));
                EndProgram();
            }
        }

        /// <summary>
        /// The car drives from WalkTo to Idle at (40, 0, 40), and a shot 0.75 m above its origin
        /// puts it into Dead and deactivates it. The rider is parented to the scooter, so killing
        /// him also deactivates the scooter.
        /// </summary>
        [Fact]
        public void ACarDrivesToItsPointAndExplodesWhenShotAndAPropBlowsUpWithItsRider()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_10");
                CarController car = (CarController)Spawn("MissionInfo_10_SpawnInfo_003");
                Assert.Equal(CarState.WalkTo, car.fsmMachine.CurrentEnum);
                Assert.True(RunUntil(() => car.fsmMachine.CurrentEnum == CarState.Idle, 20));
                Assert.Equal(new Vector3(40, 0, 40), car.transform.position);
                ShootAt(car.transform.position + new Vector3(0, 0.75f, 0));
                Assert.Equal(CarState.Dead, car.fsmMachine.CurrentEnum);
                Assert.False(car.gameObject.activeSelf);

                AbsManController rider = Man("MissionInfo_10_SpawnInfo_006");
                AbsSpawnItem scooter = Spawn("MissionInfo_10_SpawnInfo_007");
                Assert.Same(scooter.transform, rider.transform.parent);
                ShootAt(rider.spin1Trans.position);
                Assert.True(rider.IsDead());
                Assert.False(scooter.gameObject.activeSelf);
                EndProgram();
            }
        }

        /// <summary>
        /// Legs of 6 m each at 1.2 m/s: after 3 s of walking, x is about -1.2 × 3 = -3.6. The first
        /// leg ends about 5 s after walking starts, and the second reaches (-6, 0, 66) about 10 s
        /// after it; each time is checked to the nearest second.
        /// </summary>
        [Fact]
        public void TheTargetWalksHisPatrolPathFromTenSecondsOn()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_10");
                Transform target = Spawn("MissionInfo_10_SpawnInfo_002").transform;
                Assert.Equal(new Vector3(0, 0, 60), target.position);
                // 12 m in 10 s along two legs, -x then +z.
                Assert.True(RunUntil(() => target.position.x < 0, 20));
                float start = Time.time;
                Frames(3);
                Assert.Equal(-3.6f, target.position.x, 0);
                Assert.Equal(60, target.position.z);
                Assert.True(RunUntil(() => target.position.z > 60, 10));
                Assert.Equal(5, Time.time - start, 0);
                Assert.True(RunUntil(() => target.position.z >= 66, 10));
                Assert.Equal(10, Time.time - start, 0);
                Assert.Equal(new Vector3(-6, 0, 66), target.position);
                EndProgram();
            }
        }

        [Fact]
        public void OnMidAndHighDevicesTrafficDrivesOffFromTheCarSpawner()
        {
            // A private static flag of SysInfoManager, reached by reflection because it is not
            // public.
            System.Reflection.FieldInfo inited = typeof(SysInfoManager).GetField("sInited", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            using (GameRun run = new GameRun())
            {
                try
                {
                    // The setup callback raises the resolution to 1280x720 and clears sInited
                    // before the mission starts. The test's name ties traffic to mid and high
                    // devices, and this is the only test here that changes either value.
                    StartFromMissionScreen("MissionInfo_10", mission =>
                    {
                        Screen.SetResolution(1280, 720, true);
                        inited.SetValue(null, false);
                    });
                    WaitForMission();
                    // The rider woke on his scooter.
                    Assert.DoesNotContain(run.Lines(), l => l.Contains("is inactive"));
                    CarSpawner spawner = SpawnManager.Instance.GetSpawnItem<CarSpawner>();
                    GameObjectRecycle pool = spawner.gameObjectRecycles[0];
                    // The spawner's first pool holds four cars, and within 5 s one of them is in
                    // use.
                    Assert.Equal(4, pool.recycleItems.Count);
                    GameObjectRecycle.GoRecycleItem sent = null;
                    Assert.True(RunUntil(() => (sent = pool.recycleItems.Find(i => i.isUsing)) != null, 5));
                    // 20 m/s along the spawner's facing (+x).
                    Vector3 from = sent.go.transform.position;
                    Frames(1);
                    // Over Frames(1) the car moves 20 m along +x, to the nearest metre, with z
                    // unchanged to two decimals. Within 12 s it is returned to the pool and
                    // deactivated.
                    Assert.Equal(20, sent.go.transform.position.x - from.x, 0);
                    Assert.Equal(from.z, sent.go.transform.position.z, 2);
                    // Back in the pool after 10 s.
                    Assert.True(RunUntil(() => !sent.isUsing, 12));
                    Assert.False(sent.go.activeSelf);
                }
                finally
                {
                    // Puts back the default 800x480 resolution and clears the flag again, so later
                    // tests start from the same device settings even if an assertion above failed.
                    Screen.SetResolution(800, 480, true);
                    inited.SetValue(null, false);
                }
                EndProgram();
            }
        }

        /// <summary>
        /// The plain board counts one kill however often it is hit; the headed one counts every
        /// hit. The mission total is therefore 1 + 2 = 3, and none of these kills counts toward the
        /// target count.
        /// </summary>
        [Fact]
        public void PracticeTargetsFlipUpAndDownAndCountTheirHits()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_add01");
                TargetItem plain = (TargetItem)Spawn("MissionInfo_add01_SpawnInfo_003");
                TargetItemWithHead headed = (TargetItemWithHead)Spawn("MissionInfo_add01_SpawnInfo_004");
                Transform board = plain.tweenRotation.transform;
                // Tests wait for the flip tween to stop before reading the board's angle: 0 means
                // standing up and 90 means flipped down.
                Assert.True(RunUntil(() => !plain.tweenRotation.enabled, 5));
                Assert.Equal(0, board.localEulerAngles.x, 1);

                // The first hit flips it down and counts; a second does not.
                for (int hit = 0; hit < 2; hit++)
                {
                    // Aims at the centre of the board's BoxCollider in world space rather than at
                    // its transform, so the shot lands on the collider.
                    ShootAt(board.TransformPoint(board.GetComponent<BoxCollider>().center));
                    Assert.True(RunUntil(() => !plain.tweenRotation.enabled, 5));
                    Assert.Equal(90, board.localEulerAngles.x, 1);
                    Assert.Equal(1, Kv("group_3_killed"));
                }
                // Every hit counts on the one with a head.
                board = headed.tweenRotation.transform;
                for (int hit = 1; hit <= 2; hit++)
                {
                    // The wait comes before each shot, so every shot meets a board that has
                    // finished flipping back up.
                    Assert.True(RunUntil(() => !headed.tweenRotation.enabled, 5));
                    ShootAt(board.TransformPoint(board.GetComponent<BoxCollider>().center));
                    Assert.Equal(hit, Kv("group_4_killed"));
                }
                Assert.Equal(3, GameContext.Instance.og_kill_count);
                Assert.Equal(0, GameContext.Instance.og_kill_target_count);
                EndProgram();
            }
        }

        [Fact]
        public void ThePlayerMovesToAnotherAimPositionAndWalksAPathWithTheHudHidden()
        {
            using (GameRun run = new GameRun())
            {
                // The rig is disabled while the player moves, which happens no earlier than 2 s
                // into the mission. When the rig is enabled again it stands at the aim position of
                // spawn 003, at (0, 1, -10).
                PlayFromMissionScreen("MissionInfo_add03");
                Assert.True(RunUntil(() => !Rig.enabled, 5));
                Assert.True(GameContext.Instance.og_time_used >= 2);
                Assert.True(RunUntil(() => Rig.enabled, 5));
                Assert.Equal("MissionInfo_add03_SpawnInfo_003", Rig.aimPosition.spawnInfo.ID);
                Assert.Equal(new Vector3(0, 1, -10), Rig.transform.position);

                // The HUD panel is hidden during the scripted walk, which starts between 8 and 9 s
                // into the mission and plays its sound. When the HUD comes back, the rig stands at
                // (3, 1, 0) and the sound has stopped.
                GameObject hud = NGUIManager.Instance.GetState<PlayingState>().GetCompHolder("play_01panel").go;
                Assert.True(RunUntil(() => !hud.activeSelf, 10));
                WalkPathOperator walk = SpawnManager.Instance.GetSpawnItem<WalkPathOperator>();
                Assert.True(walk.soundOperator.audioSource.isPlaying);
                Assert.InRange(GameContext.Instance.og_time_used, 8, 9);
                Assert.True(RunUntil(() => hud.activeSelf, 10));
                Assert.Equal(new Vector3(3, 1, 0), Rig.transform.position);
                Assert.False(walk.soundOperator.audioSource.isPlaying);
                EndProgram();
            }
        }

        [Fact]
        public void ThePlayerStartsAtARandomSpotAndTheTargetStandsAtAnother()
        {
            using (GameRun run = new GameRun())
            {
                // The aim position is a RandomAimPosition whose chosen entry carries the _0
                // suffix. Only the sign of x is left open: the player stands at x = ±5 with y = 1
                // and z = 0, and the target stands at x = ±5 with z = 60.
                PlayFromMissionScreen("MissionInfo_11");
                Assert.IsType<RandomAimPosition>(Rig.aimPosition);
                Assert.Equal("MissionInfo_11_SpawnInfo_001_0", Rig.aimPosition.spawnInfo.ID);
                Assert.Equal(5, Mathf.Abs(Rig.transform.position.x));
                Assert.Equal(new Vector2(1, 0), new Vector2(Rig.transform.position.y, Rig.transform.position.z));
                Vector3 target = Spawn("MissionInfo_11_SpawnInfo_002").transform.position;
                Assert.Equal(5, Mathf.Abs(target.x));
                Assert.Equal(60, target.z);
                EndProgram();
            }
        }

        [Fact]
        public void TheEasterEggMakesAManOfGroupTwoTheTargetCarryingEggs()
        {
            using (GameRun run = new GameRun())
            {
                // Once the briefing shows, exactly one of the two group-two men must carry the
                // Target tag.
                StartFromMissionScreen("MissionInfo_Easter_01");
                Assert.True(RunUntil(() => GameManager.Instance.wanted != null && GameManager.Instance.wanted.show, 30));
                List<AbsManController> men = new List<AbsManController> { Man("MissionInfo_Easter_01_SpawnInfo_002"), Man("MissionInfo_Easter_01_SpawnInfo_003") };
                AbsManController target = men.Find(m => m.spawnInfo.tag == "Target");
                Assert.Equal("", men.Find(m => m != target).spawnInfo.tag);
                // The egg prop hangs from the target's right hand, and the briefing's posed copy
                // has the same spawn ID and prop, so the phone shows the man who is actually
                // marked.
                Assert.StartsWith("clothing_easter_eggs_0", target.propGo.name);
                Assert.Same(target.rightHandTrans, target.propGo.transform.parent);
                AbsManController posed = GameManager.Instance.wanted.GetComponentInChildren<AbsManController>();
                Assert.Equal(target.spawnInfo.ID, posed.spawnInfo.ID);
                Assert.Equal(target.spawnInfo.prop, posed.spawnInfo.prop);
                EndProgram();
            }
        }

        [Fact]
        public void ARandomTargetIsPickedAndABasketOfEggsBreaksWhenShot()
        {
            using (GameRun run = new GameRun())
            {
                // The loop counts the Target tags among the two men: exactly one must be tagged,
                // whichever it is.
                PlayFromMissionScreen("MissionInfo_Easter_02");
                int targets = 0;
                foreach (string id in new[] { "MissionInfo_Easter_02_SpawnInfo_002", "MissionInfo_Easter_02_SpawnInfo_003" })
                    if (Man(id).spawnInfo.tag == "Target")
                        targets++;
                Assert.Equal(1, targets);

                EasterEggs basket = (EasterEggs)Spawn("MissionInfo_Easter_02_SpawnInfo_005");
                // The shot goes 0.3 m above the basket's origin. TMP_TAG then records EasterEggs,
                // the eggs are hidden and the particle effect is shown.
                ShootAt(basket.transform.position + new Vector3(0, 0.3f, 0));
                Assert.Equal("EasterEggs", GameContext.Instance.GetKv<string>("TMP_TAG"));
                Assert.False(basket.eggs.activeSelf);
                Assert.True(basket.particles.activeSelf);
                EndProgram();
            }
        }

        [Fact]
        public void AShotBallGoesOutOffItsSideAndIsPutBackThenScoresStraightOn()
        {
            using (GameRun run = new GameRun())
            {
                // The ball is found as a child of the SoccerMachine spawn item; spot keeps its
                // starting position, which the reset is later compared with.
                PlayFromMissionScreen("MissionInfo_Soccer_01");
                Soccer ball = SpawnManager.Instance.GetSpawnItem<SoccerMachine>().GetComponentInChildren<Soccer>();
                GameObject goalTip = Hud("tips_goal"), outTip = Hud("tips_out");
                Vector3 spot = ball.transform.position;

                // Off its left side: pushed right, over the edge of the pitch.
                ShootAt(spot + new Vector3(-0.45f, 0, 0));
                Assert.True(RunUntil(() => outTip.activeSelf, 2));
                Assert.True(ball.transform.position.x > 1);
                Assert.Equal(0, GameContext.Instance.og_goal_count);
                Assert.True(RunUntil(() => ball._rigidbody.velocity == Vector3.zero, 2));
                Assert.Equal(spot, ball.transform.position);
                Assert.False(outTip.activeSelf);

                // Straight on: into the goal.
                ShootAt(spot);
                // A straight shot scores within 3 s. The goal tip hides again by 1.1 s later, and
                // the ball is deactivated after a further 2 s.
                Assert.True(RunUntil(() => GameContext.Instance.og_goal_count == 1, 3));
                Assert.True(ball.scored);
                Assert.True(goalTip.activeSelf);
                Frames(1.1f);
                Assert.False(goalTip.activeSelf);
                Frames(2);
                Assert.False(ball.gameObject.activeSelf);
                EndProgram();
            }
        }

        /// <summary>
        /// Slow motion runs at timeScale 0.1 until the win screen stops time at 0.
        /// </summary>
        [Fact]
        public void ShootingTheTargetWinsInSlowMotionPaysTheRewardsAndNextOpensTheNextMission()
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_03");
                int bucks = GameData.Instance.GetItemInfo("item01").count;
                int exp = GameData.Instance.GetItemInfo("itemexp").count;
                int completed = GameContext.Instance.st_mission_complete;
                ShootAt(Man("MissionInfo_03_SpawnInfo_002").spin1Trans.position);
                Assert.True(RunUntil(() => Time.timeScale == 0.1f, 5));
                Assert.True(WinShown());

                // reward_num 350 and exp 80, the first win: nothing off, no head shot, no VIP.
                string panel = "WinState/win_01panel/win_01_panelwin01/";
                // The panel rows read exp (01), cash (02), head-shot bonus (03), VIP bonus (04)
                // and total (05). A first win with a body shot and no VIP gives 80, 350, 0, 0 and
                // 350, and the item counts grow by the same amounts.
                Assert.Equal("80", Text(panel + "win_01_panelnub01/win_01_nub201"));
                Assert.Equal("350", Text(panel + "win_01_panelnub02/win_01_nub201"));
                Assert.Equal("0", Text(panel + "win_01_panelnub03/win_01_nub201"));
                Assert.Equal("0", Text(panel + "win_01_panelnub04/win_01_nub201"));
                Assert.Equal("350", Text(panel + "win_01_panelnub05/win_01_nub201"));
                Assert.Equal("Eliminate the target.", Text("WinState/win_01panel/win_01_wininfo"));
                Assert.Equal(bucks + 350, GameData.Instance.GetItemInfo("item01").count);
                Assert.Equal(exp + 80, GameData.Instance.GetItemInfo("itemexp").count);
                Assert.Equal(completed + 1, GameContext.Instance.st_mission_complete);
                Assert.Equal(0, Time.timeScale);
                // 80 exp from 0 is two levels up: no reward for that.
                Frames(1);
                // One frame later the current state is still WinState, so no reward pop-up has
                // opened.
                Assert.IsType<WinState>(NGUIManager.Instance.CurrentState);

                Run("tap win_01_next01");
                Assert.True(RunUntil(() => Application.loadedLevelName == "Main", 20));
                // Next lands on the mission screen for the following mission, whose title reads
                // SNIPER 05.
                OnMissionScreen();
                Assert.Equal("SNIPER 05", Text("MissionState/missionpanel/mission_detail/mission_panelmission/mission_title"));

                // Saved: the next run of the program finds the mission done and the next open.
                StartProgram();
                Assert.True(GameData.Instance.GetMissionInfo("MissionInfo_03").is_done);
                Assert.False(GameData.Instance.GetMissionInfo("MissionInfo_04").is_locked);
                EndProgram();
            }
        }

        [Fact]
        public void AReplayPaysAThirdWithHeadShotAndVipBonusesAndOneLevelUpShowsItsReward()
        {
            using (GameRun run = new GameRun())
            {
                VipInfo vip = null;
                // The callback runs before the mission starts. It marks MissionInfo_03 done so the
                // run counts as a replay, sets exp to 40 by adding the difference from the current
                // count, and takes the VipInfo at index 2, copying its vip_point into the player's
                // stats.
                StartFromMissionScreen("MissionInfo_03", mission =>
                {
                    mission.is_done = true;
                    GameData.Instance.Update(mission);
                    // 40 exp: level 1, 5 short of level 2 (45), 35 short of level 3.
                    GameData.Instance.UpdateItemInfo("itemexp", 40 - GameData.Instance.GetItemInfo("itemexp").count);
                    vip = GameData.Instance.SelectAll<VipInfo>()[2];
                    GameContext.Instance.st_vippoint = vip.vip_point;
                });
                WaitForMission();
                int bucks = GameData.Instance.GetItemInfo("item01").count;
                int stars = GameData.Instance.GetItemInfo("item02").count;
                AbsManController target = Man("MissionInfo_03_SpawnInfo_002");
                ShootAt(target.headTrans.position);
                Assert.True(WinShown());

                // A replay pays a third: (int)(350 × 0.33) = (int)115.5 = 115. The head-shot bonus
                // is (int)(115 × 0.2) = 23, and the VIP bonus is the cash times that row's
                // mission_extra, truncated to an int.
                int cash = (int)(350 * 0.33f);
                int head = (int)(1 * cash * 0.2f);
                int bonus = (int)(vip.mission_extra * cash);
                Assert.Equal(115, cash);
                Assert.True(bonus > 0);
                string panel = "WinState/win_01panel/win_01_panelwin01/";
                // Exp is also a third: (int)(80 × 0.33) = (int)26.4 = 26, so the 40 set up front
                // becomes 66.
                Assert.Equal(((int)(80 * 0.33f)).ToString(), Text(panel + "win_01_panelnub01/win_01_nub201"));
                Assert.Equal(cash.ToString(), Text(panel + "win_01_panelnub02/win_01_nub201"));
                Assert.Equal(head.ToString(), Text(panel + "win_01_panelnub03/win_01_nub201"));
                Assert.Equal(bonus.ToString(), Text(panel + "win_01_panelnub04/win_01_nub201"));
                Assert.Equal((cash + head + bonus).ToString(), Text(panel + "win_01_panelnub05/win_01_nub201"));
                Assert.Equal(bucks + cash + head + bonus, GameData.Instance.GetItemInfo("item01").count);
                Assert.Equal(40 + 26, GameData.Instance.GetItemInfo("itemexp").count);
                // The VIP player has no join button.
                Assert.False(Ui("WinState/win_01panel/win_01_panelwin01/win_01_join01/win_01_join01").GetComponent<UIWidget>().enabled);

                // Level 2: its two item02 and, a moment later, the pop-up.
                Assert.Equal(2, GameContext.Instance.st_current_level);
                Assert.Equal(stars + 2, GameData.Instance.GetItemInfo("item02").count);
                Assert.True(Shown<RewardState>(5));
                Assert.Equal("关卡 2!", Text("RewardState/reward_01panel/reward_01_panel01/reward_01_title"));
                EndProgram();
            }
        }

        /// <summary>
        /// Each row names a win-screen button and the NGUI state type it must lead to; either one
        /// restores timeScale to 1.
        /// </summary>
        [Theory]
        [InlineData("win_01_quit01", typeof(MainState))]
        [InlineData("win_01_join01", typeof(PlayerInfoState))]
        public void QuitAndJoinVipLeaveTheWinScreenForTheMenuAndTheVipPage(string button, System.Type next)
        {
            using (GameRun run = new GameRun())
            {
                PlayFromMissionScreen("MissionInfo_03");
                ShootAt(Man("MissionInfo_03_SpawnInfo_002").spin1Trans.position);
                Assert.True(WinShown());
                Run("tap " + button);
                Assert.True(RunUntil(() => next.IsInstanceOfType(NGUIManager.Instance.CurrentState) && !NGUIManager.Instance.IsLocked, 20));
                Assert.Equal(1, Time.timeScale);
                EndProgram();
            }
        }

        [Fact]
        public void NextAfterTheFirstTrainingPlaysTheSecondAtOnce()
        {
            using (GameRun run = new GameRun())
            {
                StartProgram();
                // Setting the T_1 preference before the tap sends the tutorial panel's play button
                // into the first training mission.
                PlayerPrefs.SetInt("T_1", 1);
                Run("tap tutorial_panel/main_playpanel/main_playbutton");
                WaitForMission();
                ShootAt(Man("MissionInfo_01_SpawnInfo_002").spin1Trans.position);
                Assert.True(WinShown());
                Run("tap win_01_next01");
                // Next after this win loads the Playing scene directly with MissionInfo_02. The
                // check waits for the scene, the _GameManager object and the scene parameters,
                // since they become available over several frames.
                Assert.True(RunUntil(() => Application.loadedLevelName == "Playing" && GameObject.Find("_GameManager") != null
                    && GameManager.Instance.playingSceneParam != null && GameManager.Instance.playingSceneParam.missionInfo.ID == "MissionInfo_02", 20));
                WaitForMission();
                // A spawn from the second mission existing shows that its world was built.
                Assert.NotNull(Spawn("MissionInfo_02_SpawnInfo_002"));
                EndProgram();
            }
        }
    }
}
