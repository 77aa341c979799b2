/*
 * Each test attaches one developer script, or a small coroutine, to a fresh GameObject inside a
 * GameRun. It then advances the engine with Engine.Run and checks what the script logged through
 * run.Lines() or what it set on its own fields. The GameRun is disposed when each using block
 * ends. The last test drives ThreadHandler directly to check that a background coroutine resumes
 * after yielding a number and after yielding a nested enumerator.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The developer test scripts, dropped on an object as a developer does in the editor.</summary>
    public class DeveloperScriptTests
    {
        [Fact]
        public void TaskTestRunsItsChainInOrder()
        {
            using (GameRun run = new GameRun())
            {
                new GameObject("t").AddComponent<TaskTest>();
                Engine.Run(8f);
                // Only lines starting with "Proccess" are kept, so other log output cannot disturb
                // the order check; Task1 is expected twice and Task4 twice, with the three Task3
                // steps between them.
                List<string> tasks = run.Lines().Where(l => l.StartsWith("Proccess")).ToList();
                Assert.Equal(new[] { "Proccess Task1:", "Proccess Task2:111", "Proccess Task1:", "Proccess Task4:111",
                    "Proccess Task3 1:222", "Proccess Task3 2:222", "Proccess Task3 3:222", "Proccess Task4:333" }, tasks);
            }
        }

        [Fact]
        public void CrFSMTestLogsItsTransitionsAndCanChangeAtTheEnd()
        {
            using (GameRun run = new GameRun())
            {
                new GameObject("t").AddComponent<CrFSMTest>();
                Engine.Run(18f);
                List<string> lines = run.Lines();
                // The first transition line logged must be State1's exit, so no Enter line may
                // come before it.
                Assert.StartsWith("Exit:State1", lines.First(l => l.StartsWith("Enter") || l.StartsWith("Exit")));
                Assert.Contains(lines, l => l.StartsWith("Pause:State2"));
                Assert.Contains(lines, l => l.StartsWith("Continue:State2"));
                // FindIndex returns the first match, so this requires State2's first pause to be
                // logged before State3's first enter.
                Assert.True(lines.FindIndex(l => l.StartsWith("Pause:State2")) < lines.FindIndex(l => l.StartsWith("Enter:State3")));
                Assert.Contains("FSMMachineTest CanChange:True", lines);
            }
        }

        [Fact]
        public void InjectorTestGetsWhatTheSceneExports()
        {
            using (GameRun run = new GameRun())
            {
                // The assertion below checks that the script receives this exact instance, not
                // merely an object of the same name.
                GameObject test = new GameObject("Test");
                InjectorTest script = new GameObject("t").AddComponent<InjectorTest>();
                new GameObject("injector").AddComponent<jalriNor.Ioc.Injectors.Injector>();
                // The injector is added after the script, and one tenth of a second of frames
                // gives it time to fill the script's fields.
                Engine.Run(0.1f);
                Assert.Same(test, script.test);
                Assert.NotNull(script.MyService1);
                // Both service fields must hold the same object, so the service is shared rather
                // than created once per field.
                Assert.Same(script.MyService1, script.MyService2);
            }
        }

        [Fact]
        public void ThreadTestHopsToAWorkerAndBack()
        {
            using (GameRun run = new GameRun())
            {
                new GameObject("t").AddComponent<ThreadTest>();
                Engine.Run(6f);
                // After six seconds exactly two lines equal the data path; the third depends on a
                // real worker thread, so it is not expected yet.
                Assert.Equal(2, run.Lines().Count(l => l == Application.dataPath));
                // The loop sleeps in real time and pumps single frames until the worker's result
                // comes back; it has no limit of its own.
                while (run.Lines().Count(l => l == Application.dataPath) < 3)
                {
                    Thread.Sleep(20);
                    Engine.Frame();
                }
                Assert.Equal(3, run.Lines().Count(l => l == Application.dataPath));
            }
        }

        /// <summary>
        /// It moves to a background thread first; each log entry then records that the coroutine
        /// resumed after a numeric yield and after a nested enumerator.
        /// </summary>
        static System.Collections.IEnumerator Steps(List<string> log)
        {
            yield return new ThreadHandler.GotoBackgroundThread();
            yield return 0;
            log.Add("after a number");
            yield return Nested(log);
            log.Add("after an enumerator");
        }

        static System.Collections.IEnumerator Nested(List<string> log)
        {
            log.Add("nested");
            yield return null;
        }

        [Fact]
        public void AThreadCoroutineGoesOnAfterYieldingANumberOrAnEnumerator()
        {
            using (new GameRun())
            {
                var log = new List<string>();
                jalriNor.Unity.SingletonScript<ThreadHandler>.Instance.StartThreadCoroutine(Steps(log));
                // The limit of 5 passed to RunUntil bounds the wait, and the result must be true;
                // the expected order shows that the nested enumerator logs before the outer one
                // continues.
                Assert.True(GameRun.RunUntil(() => log.Count == 3, 5));
                Assert.Equal(new[] { "after a number", "nested", "after an enumerator" }, log);
            }
        }
    }
}
