/*
 * Builds a small behavior tree over a Sniper record and checks the order in which the tree runs
 * its actions. When wraps a lambda as an evaluater. Do wraps a name and a lambda as a ticker that
 * logs the name into the record before it changes the record, so the record's action list is a
 * trace of what the tree ran. The tree is a component on a new game object: it gets its input and
 * root node, then the engine runs it for two seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Nodes;
using jalriNor.Ai.BehaviorTree.Tickers;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>The framework's behavior tree, run by its own MainLoop on a behaviour.</summary>
    public class BehaviorTreeTests
    {
        public class Sniper
        {
            public bool aimed, targetAlive = true, reported;
            public readonly List<string> actions = new List<string>();
        }

        public class SniperTree : AbsBehaviorTree<Sniper> { }

        class When : AbsEvaluater<Sniper>
        {
            readonly Func<Sniper, bool> test;
            public When(Func<Sniper, bool> test) { this.test = test; }
            public override bool Evaluate(Sniper input) { return test(input); }
        }

        class Do : AbsTicker<Sniper>
        {
            readonly string name;
            readonly Action<Sniper> act;
            public Do(string name, Action<Sniper> act) { this.name = name; this.act = act; }

            /// <summary>
            /// Logs the name before the change is applied, then yields once; Transition yields
            /// nothing at all.
            /// </summary>
            public override IEnumerator Tick(Sniper input)
            {
                input.actions.Add(name);
                act(input);
                yield return null;
            }

            public override IEnumerator Transition(Sniper input) { yield break; }
        }

        [Fact]
        public void TheTreeRunsTheFirstActionWhoseConditionHoldsInPriorityOrder()
        {
            using (new GameRun())
            {
                SniperTree tree = new GameObject("sniper").AddComponent<SniperTree>();
                tree.input = new Sniper();
                tree.rootNode = new SelectorNode<Sniper>(
                    new SequenceNode<Sniper>(
                        new ActionNode<Sniper>(new When(s => !s.aimed), new Do("aim", s => s.aimed = true)),
                        new ActionNode<Sniper>(new When(s => s.aimed && s.targetAlive), new Do("fire", s => s.targetAlive = false))),
                    new ActionNode<Sniper>(new EvaluaterAND<Sniper>(new When(s => !s.targetAlive), new EvaluaterNOT<Sniper>(new When(s => s.reported))),
                        new Do("report", s => s.reported = true)),
                    new ActionNode<Sniper>(new Do("idle", s => { })));
                Engine.Run(2f);
                // The conditions in turn: the sequence aims, then fires. The report branch needs
                // the target down and no report yet. Idle has no condition. The asserted trace
                // holds each action once, in that order.
                Assert.Equal(new[] { "aim", "fire", "report", "idle" }, tree.input.actions);
            }
        }
    }
}
