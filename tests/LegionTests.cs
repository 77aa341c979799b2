/*
 * Tests the DoodleLegion façade from the outside. It covers typed events, including a handler that
 * removes itself while a post is under way. It covers background timers, which must outlive
 * Engine.Reset and be posted as a BgTimer event once due. It also covers the "Game" mission
 * timer's state events and expression triggers over GameContext fields. The timer and trigger
 * tests run inside a GameRun and advance the game with Engine.Frame and Engine.Run. The event test
 * uses the singleton directly. Handlers put on the shared singleton are taken off again by the end
 * of the event, background-timer and trigger tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using jalriNor.Cs;
using jalriNor.Legion;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The framework's façade as the game calls it: events, background timers, the mission timer, triggers.</summary>
    public class LegionTests
    {
        [Fact]
        public void APostedEventReachesTheHandlersOfItsTypeOnlyAndOneMayLeaveDuringThePost()
        {
            // The legion is a process-wide singleton, so every handler registered below is removed
            // before the test ends, or it would keep receiving posts from later tests.
            DoodleLegion legion = DoodleLegion.Instance;
            List<string> got = new List<string>();
            // Declared as null first so the lambda body can name itself when it unregisters.
            Action<string> once = null;
            // The handler unregisters itself during the post of "a". The expected list still holds
            // "each:a", so a removal in mid-post must not skip the handlers after it. "once" must
            // also get nothing from "b".
            once = s => { got.Add("once:" + s); legion.EventUnregister(once); };
            Action<string> each = s => got.Add("each:" + s);
            // An int handler next to two string handlers: posting strings must never reach it, so
            // no "number:" entry may appear.
            Action<int> number = i => got.Add("number:" + i);
            legion.EventRegister(once);
            legion.EventRegister(each);
            legion.EventRegister(number);
            legion.EventPost("a");
            legion.EventPost("b");
            legion.EventUnregister(each);
            legion.EventUnregister(number);
            // "once:a" before "each:a" requires handlers of one type to run in the order they were
            // registered.
            Assert.Equal(new[] { "once:a", "each:a", "each:b" }, got);
        }

        [Fact]
        public void ABackgroundTimerSurvivesARestartAndIsPostedWhenDueButARemovedOneNever()
        {
            using (GameRun run = new GameRun())
            {
                List<string> posted = new List<string>();
                Action<TimeProvider.BgTimer> onTimer = t => posted.Add(t.key);
                DoodleLegion.Instance.EventRegister(onTimer);
                try
                {
                    TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_GONE", 0, 0, 1);
                    TimeProvider.Instance.AddOrUpdateBgTimer("TIMER_KEPT", 0, 0, 1);
                    TimeProvider.Instance.RemoveBgTimer("TIMER_GONE");
                    // The reset falls between adding and checking: the kept timer has to come back
                    // from it, and the removed one must not.
                    Engine.Reset();
                    Assert.NotNull(DoodleLegion.Instance.GetBgTimer("TIMER_KEPT"));
                    // Nothing is posted by adding or resetting; a due timer is only reported from
                    // a frame.
                    Assert.Empty(posted);
                    Stopwatch clock = Stopwatch.StartNew();
                    // Frames are driven every 50 ms for up to 3000 ms of wall time, measured by
                    // the Stopwatch, until the first post arrives.
                    while (posted.Count == 0 && clock.ElapsedMilliseconds < 3000)
                    {
                        Thread.Sleep(50);
                        Engine.Frame();
                    }
                    // Half a second more of frames, so a late post of TIMER_GONE or a second post
                    // of TIMER_KEPT would show up in the list.
                    Engine.Run(0.5f);
                    Assert.Equal(new[] { "TIMER_KEPT" }, posted);
                    Assert.Null(DoodleLegion.Instance.GetBgTimer("TIMER_KEPT"));
                }
                finally
                {
                    // Kept in finally so a failed assert cannot leave the handler registered on
                    // the singleton.
                    DoodleLegion.Instance.EventUnregister(onTimer);
                }
            }
        }

        [Fact]
        public void TheMissionTimerStartsPausesContinuesAndReportsTimeUp()
        {
            using (GameRun run = new GameRun())
            {
                TimeProvider.Timer timer = DoodleLegion.Instance.GetTimer("Game");
                List<TimeProvider.Timer.TimerEvent> events = new List<TimeProvider.Timer.TimerEvent>();
                // OnUpdate is dropped because it arrives on frames; the list keeps only the state
                // changes.
                timer.onTimerEvent += e => { if (e != TimeProvider.Timer.TimerEvent.OnUpdate) events.Add(e); };
                // The 0.5 run before the pause plus the 2 run after Continue exceed the 2 given to
                // Start, while the 3 run in between must not count. OnTimeUp therefore only
                // arrives if the pause really held.
                timer.Start(2);
                Engine.Run(0.5f);
                timer.Pause();
                float paused = timer.CurrentTime;
                Engine.Run(3f);
                // Exact float equality: no time at all may be added while paused.
                Assert.Equal(paused, timer.CurrentTime);
                timer.Continue();
                Engine.Run(2f);
                Assert.Equal(new[] { TimeProvider.Timer.TimerEvent.OnStart, TimeProvider.Timer.TimerEvent.OnPause,
                    TimeProvider.Timer.TimerEvent.OnContinue, TimeProvider.Timer.TimerEvent.OnTimeUp }, events);
            }
        }

        [Fact]
        public void ATriggerCallsBackWhenItsExpressionComesTrueAndNotAfterItStops()
        {
            using (GameRun run = new GameRun())
            {
                GameContext context = Singleton<GameContext>.Instance;
                // GameContext is a singleton too, so the count is reset before the trigger is
                // armed.
                context.og_kill_target_count = 0;
                int calls = 0;
                Action<string, object[]> onWin = (key, messages) => calls++;
                DoodleLegion.Instance.StartListening("og_kill_target_count>=2", onWin);
                context.og_kill_target_count = 1;
                // No frames are run between the assignment and the assert, so the trigger has to
                // fire within the assignment itself.
                Assert.Equal(0, calls);
                context.og_kill_target_count = 2;
                Assert.Equal(1, calls);
                // Stopping takes the same expression text and the same delegate instance that were
                // used to start.
                DoodleLegion.Instance.StopListening("og_kill_target_count>=2", onWin);
                context.og_kill_target_count = 3;
                Assert.Equal(1, calls);
            }
        }
    }
}
