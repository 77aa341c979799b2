/*
 * Implements a selector: evaluation walks the children in order and passes on the first whose
 * Evaluate returns true, and ticking runs one child picked by the node's LastRunningNode index.
 * SelectorNode adds CurrentSelectNode, which the evaluator leaves at the index of the passing
 * child, or at ChildrenCount when none passes. The ticker reads LastRunningNode rather than
 * CurrentSelectNode, so which child runs depends on whatever set that index.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 选择节点
    /// </summary>
    public class SelectorNode<TInput> : AbsGroupNode<TInput>
    {
        /// <summary>
        /// Holds INVALID_INDEX until an evaluator writes it.
        /// </summary>
        protected int currentSelectNode = INVALID_INDEX;
        public SelectorNode() { }

        public SelectorNode( params AbsNode<TInput>[] children ) : base( children ) { }

        public SelectorNode( List<AbsNode<TInput>> children ) : base( children ) { }

        protected override void Init()
        {
            Evaluater = new SelectorEvaluater<TInput>();
            Ticker = new SelectorTicker<TInput>();
        }

        public int CurrentSelectNode
        {
            get { return currentSelectNode; }
            set { currentSelectNode = value; }
        }
    }

    // 选择节点运算器
    public class SelectorEvaluater<TInput> : AbsEvaluater<TInput>
    {
        public override bool Evaluate( TInput input )
        {
            SelectorNode<TInput> selectorNode = Node as SelectorNode<TInput>;
            // Counting up in step with the loop keeps the index equal to the child being tested;
            // with three children where only the second passes, it stops at 1.
            selectorNode.CurrentSelectNode = 0;
            for( int i = 0 ; i < selectorNode.ChildrenCount ; i++ )
            {
                AbsNode<TInput> child = selectorNode.GetChild( i );
                if( child.Evaluate( input ) )
                {
                    return true;
                }
                selectorNode.CurrentSelectNode += 1;
            }
            return false;
        }
    }

    // 选择器节点迭代器
    public class SelectorTicker<TInput> : AbsTicker<TInput>
    {
        public override IEnumerator Tick( TInput input )
        {
            SelectorNode<TInput> selectorNode = Node as SelectorNode<TInput>;
            // An out-of-range index such as -1 makes Tick yield nothing.
            if( selectorNode.IsValid( selectorNode.LastRunningNode ) )
            {
                AbsNode<TInput> child = selectorNode.GetChild( selectorNode.LastRunningNode );
                IEnumerator subEnumerator = child.Tick( input );
                while( subEnumerator.MoveNext() )
                {
                    yield return subEnumerator.Current;
                }
                // The reset happens only after a valid child finishes its enumerator; Transition
                // below resets even when no child was valid.
                selectorNode.LastRunningNode = -1;
            }
        }

        public override IEnumerator Transition( TInput input )
        {
            SelectorNode<TInput> selectorNode = Node as SelectorNode<TInput>;
            if( selectorNode.IsValid( selectorNode.LastRunningNode ) )
            {
                AbsNode<TInput> child = selectorNode.GetChild( selectorNode.LastRunningNode );
                IEnumerator subEnumerator = child.Transition( input );
                while( subEnumerator.MoveNext() )
                {
                    yield return subEnumerator.Current;
                }
            }
            selectorNode.LastRunningNode = -1;
        }
    }
}
