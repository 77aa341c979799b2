/*
 * Defines how a node steps over time: Tick and Transition return enumerators that parent tickers
 * drain with MoveNext, passing each Current upward, and Node points back to the node whose state
 * the ticker reads and writes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Nodes;

namespace jalriNor.Ai.BehaviorTree.Tickers
{
    /// <summary>
    /// 节点迭代器抽象类
    /// </summary>
    public abstract class AbsTicker<TInput>
    {
        private AbsNode<TInput> node;

        public abstract IEnumerator Tick( TInput input );

        public abstract IEnumerator Transition( TInput input );

        public AbsNode<TInput> Node
        {
            get { return node; }
            set { node = value; }
        }
    }

    /// <summary>
    /// 空的节点迭代器，用于装饰节点之类的节点
    /// </summary>
    public class TickerNONE<TInput> : AbsTicker<TInput>
    {
        public override IEnumerator Tick( TInput input )
        {
            // One yield of null per call, so a parent forwarding it pauses once.
            yield return null;
        }

        public override IEnumerator Transition( TInput input )
        {
            yield return null;
        }
    }
}
