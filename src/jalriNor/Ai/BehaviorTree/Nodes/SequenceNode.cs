/*
 * Runs children one after another, remembering in LastRunningNode which child is current so that a
 * sequence cut short resumes there. SequenceEvaluater passes only if the child at that resume
 * point, or child 0 when none is stored, passes its Evaluate; later children are not checked.
 * SequenceTicker ticks children from that point to the end, advancing the index after each child's
 * enumerator is exhausted, and resets it to INVALID_INDEX when all are done. Transition forwards
 * to the current child and also resets it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 顺序节点
    /// </summary>
    public class SequenceNode<TInput> : AbsGroupNode<TInput>
    {
        public SequenceNode() { }

        public SequenceNode( params AbsNode<TInput>[] children ) : base( children ) { }

        public SequenceNode( List<AbsNode<TInput>> children ) : base( children ) { }

        protected override void Init()
        {
            Evaluater = new SequenceEvaluater<TInput>();
            Ticker = new SequenceTicker<TInput>();
        }
    }

    // 顺序节点运算器
    public class SequenceEvaluater<TInput> : AbsEvaluater<TInput>
    {
        public override bool Evaluate( TInput input )
        {
            SequenceNode<TInput> sequenceNode = Node as SequenceNode<TInput>;
            int childIndex;

            if( sequenceNode.LastRunningNode == AbsNode <TInput>.INVALID_INDEX )
            {
                childIndex = 0;
            }
            else
            {
                childIndex = sequenceNode.LastRunningNode;
            }
            // Fails when the index is out of range, which includes a node with no children.
            if( sequenceNode.IsValid( childIndex ) )
            {
                AbsNode<TInput> child = sequenceNode.GetChild( childIndex );
                if( child.Evaluate( input ) )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
    }

    // 顺序节点迭代器
    public class SequenceTicker<TInput> : AbsTicker<TInput>
    {
        public override IEnumerator Tick( TInput input )
        {
            SequenceNode<TInput> sequenceNode = Node as SequenceNode<TInput>;
            // 确定子节点的起始位置
            if( sequenceNode.LastRunningNode == AbsNode<TInput>.INVALID_INDEX )
            {
                sequenceNode.LastRunningNode = 0;
            }

            // If the caller stops pulling this enumerator partway through a child, LastRunningNode
            // stays on that child, so the next Evaluate and Tick start from it.
            while( sequenceNode.LastRunningNode < sequenceNode.Children.Count )
            {
                AbsNode<TInput> child = sequenceNode.GetChild( sequenceNode.LastRunningNode );
                IEnumerator subEnumerator = child.Tick( input );
                while( subEnumerator.MoveNext() )
                {
                    yield return subEnumerator.Current;
                }
                // The index advances only once the child's enumerator has no more steps; with
                // three children it goes 0, 1, 2, 3 and the loop ends.
                sequenceNode.LastRunningNode += 1;
            }
            sequenceNode.LastRunningNode = AbsNode<TInput>.INVALID_INDEX;
        }

        public override IEnumerator Transition( TInput input )
        {
            SequenceNode<TInput> sequenceNode = Node as SequenceNode<TInput>;
            if( sequenceNode.IsValid( sequenceNode.LastRunningNode ) )
            {
                AbsNode<TInput> child = sequenceNode.GetChild( sequenceNode.LastRunningNode );
                IEnumerator subEnumerator = child.Transition( input );
                while( subEnumerator.MoveNext() )
                {
                    yield return subEnumerator.Current;
                }
            }
            sequenceNode.LastRunningNode = AbsNode<TInput>.INVALID_INDEX;
        }
    }
}
