/*
 * Runs TaskManager chains inside a GameRun and records what each task does in a shared string log,
 * so each test compares the log, or the game times a step saw, with the expected order. Step is a
 * one-shot task whose optional work receives the task itself, so it can Set and Get the chain's
 * values; Wait is a coroutine task that logs before and after waiting game seconds. Engine.Run
 * advances game time so coroutine, parallel and repeat tasks can finish across frames.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using jalriNor.Cs;
using jalriNor.Tasks;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>TaskManager chains and the framework's task kinds, run in the stand-in engine.</summary>
    public class TaskTests
    {
        /// <summary>Runs an action on itself and logs its name.</summary>
        class Step : AbsNormalTask
        {
            /// <summary>
            /// Shared by the test and every task in it, so one list shows the order in which they
            /// all ran.
            /// </summary>
            readonly List<string> log;
            readonly string name;
            /// <summary>
            /// Receives the step itself so it can read and write the chain's values; null means the
            /// step only logs its name.
            /// </summary>
            readonly Func<Step, string> work;

            public Step(List<string> log, string name, Func<Step, string> work = null)
            {
                this.log = log;
                this.name = name;
                this.work = work;
            }

            public override void OnProccess()
            {
                // With work, the name and result are joined by a space even when the result is
                // empty: a work returning "" logs "a ".
                log.Add(name + (work == null ? "" : " " + work(this)));
            }
        }

        /// <summary>Logs its start, waits some game seconds and logs its end.</summary>
        class Wait : AbsCoroutineTask
        {
            readonly List<string> log;
            readonly string name;
            readonly float seconds;

            public Wait(List<string> log, string name, float seconds)
            {
                this.log = log;
                this.name = name;
                this.seconds = seconds;
            }

            public override IEnumerator OnProccess()
            {
                log.Add(name + " start");
                // Yields to the engine, so the chain resumes in a later frame once that much game
                // time has passed.
                yield return new WaitForSeconds(seconds);
                log.Add(name + " end");
            }
        }

        [Fact]
        public void SubmitRunsTheChainInOrderAndGetLooksBackAlongLastThenParent()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                // b reads a's 10 and writes 20, and c reads b's 20, but d, after the sequence,
                // still reads 10, so b's write stays inside the sequence. A missing key gives
                // null, which concatenates as nothing, so d logs "d 10 ".
                Singleton<TaskManager>.Instance.Submit(
                    new Step(log, "a", t => { t.Set("score", 10); return ""; }),
                    new SequenceTask(
                        new Step(log, "b", t => { int s = t.Get<int>("score"); t.Set("score", 20); return s.ToString(); }),
                        new Step(log, "c", t => t.Get<int>("score").ToString())),
                    new Step(log, "d", t => t.Get<int>("score") + " " + t.Get<string>("missing")));
                Assert.Equal(new[] { "a ", "b 10", "c 20", "d 10 " }, log);
            }
        }

        class TakeOver : ITaskHandler
        {
            /// <summary>
            /// Each task offered, in order; the manager offers a task before it runs it.
            /// </summary>
            public readonly List<ITask> offered = new List<ITask>();
            public ITask accepts;

            public bool Handle(ITask task)
            {
                offered.Add(task);
                // Returning true claims the task, so the manager does not run it.
                return task == accepts;
            }
        }

        [Fact]
        public void AHandlerThatAcceptsATaskStopsTheManagerRunningIt()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                var handler = new TakeOver();
                var a = new Step(log, "a");
                var b = new Step(log, "b");
                handler.accepts = b;
                Singleton<TaskManager>.Instance.Register(handler);
                // Unregistering in finally keeps the handler off the singleton manager for later
                // tests even if Submit throws.
                try
                {
                    Singleton<TaskManager>.Instance.Submit(a, b, new Step(log, "c"));
                }
                finally
                {
                    Singleton<TaskManager>.Instance.Unregister(handler);
                }
                // a was offered, declined and run; b was claimed; c was neither offered nor run,
                // so a claimed task ends the chain there.
                Assert.Equal(new[] { "a" }, log);
                Assert.Equal(new ITask[] { a, b }, handler.offered);
            }
        }

        [Fact]
        public void CoroutineTasksRunAcrossFramesAndTheChainWaitsForTheirEnd()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                Singleton<TaskManager>.Instance.Submit(new Wait(log, "w", 1f), new Step(log, "next"));
                // Submit runs the coroutine up to its first yield before returning, so its start
                // is already logged.
                Assert.Equal(new[] { "w start" }, log);
                Engine.Run(0.9f);
                Assert.Equal(new[] { "w start" }, log);
                // 0.9 plus 0.2 makes 1.1 seconds, past the one-second wait: the end and the next
                // step both come within this run.
                Engine.Run(0.2f);
                Assert.Equal(new[] { "w start", "w end", "next" }, log);
            }
        }

        [Fact]
        public void ParallelTaskStartsAllChildrenAndFinishesAfterTheLastOne()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                Singleton<TaskManager>.Instance.Submit(
                    new ParallelTask(new Wait(log, "long", 2f), new Wait(log, "short", 1f)),
                    new Step(log, "after"));
                // Both children start at once, in the listed order.
                Assert.Equal(new[] { "long start", "short start" }, log);
                Engine.Run(1.5f);
                Assert.Equal(new[] { "long start", "short start", "short end" }, log);
                Engine.Run(1f);
                // At 2.5 seconds the long wait ends, and only then does the chain go on to after.
                Assert.Equal(new[] { "long start", "short start", "short end", "long end", "after" }, log);
            }
        }

        [Fact]
        public void RepeatTaskRunsItsTaskTheCountTimesAnIntervalApartThenFinishes()
        {
            using (new GameRun())
            {
                var times = new List<float>();
                var log = new List<string>();
                // The step reads gun from the RepeatTask it runs under, so a value set on the
                // parent reaches the repeated task.
                var repeat = new RepeatTask(new Step(log, "shot", t => { times.Add(Time.time); return t.Get<string>("gun"); }), 1f, 3, 0.5f);
                repeat.Set("gun", "rifle");
                Singleton<TaskManager>.Instance.Submit(repeat, new Step(log, "done", t => { times.Add(Time.time); return ""; }));
                Engine.Run(6f);
                Assert.Equal(new[] { "shot rifle", "shot rifle", "shot rifle", "done " }, log);
                // Rounding to the nearest half second absorbs frame steps: 1.53 doubles to 3.06,
                // rounds to 3 and halves to 1.5. The three shots come a second apart from 1.5, and
                // done runs a second after the last.
                Assert.Equal(new[] { 1.5, 2.5, 3.5, 4.5 }, times.Select(t => Math.Round(t * 2) / 2));
            }
        }
    }
}
