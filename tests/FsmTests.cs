using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using jalriNor.FSM;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The framework's state machines: the plain FSMMachine and the coroutine CrFSMMachine.</summary>
    public class FsmTests
    {
        /// <summary>
        /// X serves as the temporary state or interrupt in the tests, while A, B and C serve as
        /// ordinary targets.
        /// </summary>
        public enum S { A, B, C, X }

        /// <summary>Logs its hooks; Enter keeps the finish listener unless it finishes at once.</summary>
        class State : FSMState<List<string>, S>
        {
            /// <summary>
            /// When set, Enter calls the finish listener within itself. A sequence then moves past
            /// this state during the same call.
            /// </summary>
            public bool finishAtOnce;
            /// <summary>
            /// This holds the finish listener kept by the last Enter. A test calls it with the
            /// state to finish that state later.
            /// </summary>
            public Action<FSMState<List<string>, S>> held;

            public State(List<string> log, S s, FSMMachine<List<string>, S> m) : base(log, s, m) { }

            /// <summary>
            /// Log lines look like "enter B from A go": the previous state, or "-" when there is
            /// none, and only the first message parameter.
            /// </summary>
            public override void Enter(FSMState<List<string>, S> previous, Action<FSMState<List<string>, S>> finishListener = null, params object[] messageParams)
            {
                target.Add("enter " + enumValue + " from " + (previous == null ? "-" : previous.enumValue.ToString())
                    + (messageParams != null && messageParams.Length > 0 ? " " + messageParams[0] : ""));
                if (finishAtOnce && finishListener != null)
                    finishListener(this);
                else
                    held = finishListener;
            }

            public override void Exit(FSMState<List<string>, S> next, Action<FSMState<List<string>, S>> finishListener = null, params object[] messageParams)
            {
                target.Add("exit " + enumValue + " to " + next.enumValue);
            }

            public override void Pause() { target.Add("pause " + enumValue); }

            public override void Continue() { target.Add("continue " + enumValue); }
        }

        /// <summary>
        /// Registers one state per enum value, enters A, and then clears the log. Tests therefore
        /// see only their own entries, and the out map lets them set finishAtOnce or call held.
        /// </summary>
        static FSMMachine<List<string>, S> Machine(List<string> log, out Dictionary<S, State> states)
        {
            var m = new FSMMachine<List<string>, S>(log);
            states = new Dictionary<S, State>();
            foreach (S s in Enum.GetValues(typeof(S)))
            {
                states[s] = new State(log, s, m);
                m.AddState(states[s]);
            }
            m.ChangeState(S.A);
            log.Clear();
            return m;
        }

        [Fact]
        public void ChangeStateExitsTheCurrentStateThenEntersTheNextWithTheMessage()
        {
            var log = new List<string>();
            Dictionary<S, State> states;
            var m = Machine(log, out states);
            m.ChangeState(S.B, "go");
            Assert.Equal(new[] { "exit A to B", "enter B from A go" }, log);
            Assert.Equal(S.B, m.CurrentEnum);
            Assert.Equal(S.A, m.LastEnum);
        }

        [Fact]
        public void ChangeStateSeqMovesOnEachTimeTheEnteredStateFinishes()
        {
            var log = new List<string>();
            Dictionary<S, State> states;
            var m = Machine(log, out states);
            // B finishes inside its own Enter, so ChangeStateSeq continues to C within the call. C
            // keeps its listener, which stops the sequence at C.
            states[S.B].finishAtOnce = true;
            m.ChangeStateSeq(S.B, S.C, S.A);
            Assert.Equal(new[] { "exit A to B", "enter B from A", "exit B to C", "enter C from B" }, log);
            Assert.Equal(S.C, m.CurrentEnum);

            log.Clear();
            // Finishing C by hand is what moves the sequence on to its last state, A.
            states[S.C].held(states[S.C]);
            Assert.Equal(new[] { "exit C to A", "enter A from C" }, log);
            Assert.Equal(S.A, m.CurrentEnum);
        }

        [Fact]
        public void TempStatePausesTheCurrentStateUntilTheTemporaryStateFinishes()
        {
            var log = new List<string>();
            Dictionary<S, State> states;
            var m = Machine(log, out states);
            m.TempState(S.X);
            Assert.Equal(new[] { "pause A", "enter X from A" }, log);
            // The temporary state runs while A stays current. A is paused, not exited.
            Assert.Equal(S.A, m.CurrentEnum);

            states[S.X].held(states[S.X]);
            Assert.Equal("continue A", log.Last());
            Assert.Equal(S.A, m.CurrentEnum);
        }

        /// <summary>Each coroutine logs its start, waits a frame and logs its end.</summary>
        class CrState : CrFSMState<List<string>, S>
        {
            public CrState(List<string> log, S s, CrFSMMachine<List<string>, S> m) : base(log, s, m) { }

            /// <summary>
            /// Logs the start with the first message parameter, then yields once so the hook spans
            /// a frame. Its "done" line shows whether the machine waited for the hook before
            /// starting the next one.
            /// </summary>
            IEnumerator Step(string what)
            {
                target.Add(what + " " + enumValue + (messageParams != null && messageParams.Length > 0 ? " " + messageParams[0] : ""));
                yield return null;
                target.Add(what + " " + enumValue + " done");
            }

            protected override IEnumerator Enter() { return Step("enter"); }
            protected override IEnumerator Exit() { return Step("exit"); }
            protected override IEnumerator Pause() { return Step("pause"); }
            protected override IEnumerator Continue() { return Step("continue"); }
            public override void Update() { target.Add("update " + enumValue); }
        }

        /// <summary>
        /// Exists only to own the machine's coroutine.
        /// </summary>
        class Host : MonoBehaviour { }

        static CrFSMMachine<List<string>, S> CrMachine(List<string> log)
        {
            var m = new CrFSMMachine<List<string>, S>(log);
            foreach (S s in Enum.GetValues(typeof(S)))
                m.AddState(new CrState(log, s, m));
            // Setting Current directly makes A current without running its Enter, so no "enter A"
            // lines appear.
            m.Current = m.FindState(S.A);
            new GameObject("fsm").AddComponent<Host>().StartCoroutine(m.MainLoop());
            return m;
        }

        static List<string> WithoutUpdates(List<string> log)
        {
            // Update lines are dropped so the comparison sees only hook start and end lines.
            return log.Where(l => !l.StartsWith("update")).ToList();
        }

        [Fact]
        public void QueuedChangesRunEachExitAndEnterToTheEndBeforeTheNextAndUpdateOnlyWhenSettled()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                var m = CrMachine(log);
                Engine.Frame();
                Assert.Equal("update A", log.Last());

                log.Clear();
                // Two targets are queued at once. Each exit and enter is expected to finish before
                // the next one starts.
                m.ChangeState(new[] { S.B, S.C });
                Engine.Run(1f);
                Assert.Equal(new[] { "exit A", "exit A done", "enter B", "enter B done", "exit B", "exit B done", "enter C", "enter C done" },
                    WithoutUpdates(log));
                // No update appears before "enter C done": Update runs only after the changes have
                // settled.
                Assert.True(log.Take(log.IndexOf("enter C done") + 1).All(l => !l.StartsWith("update")));
                Assert.Equal("update C", log.Last());
                Assert.Equal(S.C, m.CurrentEnum);
                Assert.Equal(S.B, m.LastEnum);
            }
        }

        [Fact]
        public void AnInterruptPausesTheCurrentStateRunsAndContinuesItBeforeAPendingChange()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                var m = CrMachine(log);
                Engine.Frame();
                // The test expects CanChange to be false while idle, true once a change is queued,
                // and false again once an interrupt is also queued.
                Assert.False(m.CanChange());

                log.Clear();
                m.ChangeState(S.B, "msg");
                Assert.True(m.CanChange());
                m.InterruptState(S.X);
                Assert.False(m.CanChange());
                Engine.Run(1f);

                // The interrupt runs before the change that was queued earlier: A is paused and
                // continued around X. Only then is A exited and B entered with "msg".
                Assert.Equal(new[] { "pause A", "pause A done", "enter X", "enter X done", "exit X", "exit X done",
                    "continue A", "continue A done", "exit A", "exit A done", "enter B msg", "enter B done" }, WithoutUpdates(log));
                Assert.Equal(S.B, m.CurrentEnum);
                Assert.False(m.CanChange());
                Assert.False(m.CanInterrupt());
            }
        }

        [Fact]
        public void AnInterruptDuringAChangesExitRunsAndTheChangeFinishesAfterIt()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                var m = CrMachine(log);
                Engine.Frame();

                log.Clear();
                m.ChangeState(S.B);
                Engine.Frame();
                // One frame in, A's exit has started but not finished. That is the moment the
                // interrupt arrives.
                Assert.Equal("exit A", log.Last());
                m.InterruptState(S.X);
                Engine.Run(1f);

                // The exit finishes first. Then B, the incoming state, is paused and continued
                // around X before its enter runs. LastEnum therefore stays A.
                Assert.Equal(new[] { "exit A", "exit A done", "pause B", "pause B done", "enter X", "enter X done", "exit X", "exit X done",
                    "continue B", "continue B done", "enter B", "enter B done" }, WithoutUpdates(log));
                Assert.Equal(S.B, m.CurrentEnum);
                Assert.Equal(S.A, m.LastEnum);
            }
        }
    }
}
