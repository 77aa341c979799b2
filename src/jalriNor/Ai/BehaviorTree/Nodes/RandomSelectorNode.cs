/*
 * Picks one child at random, in proportion to each child's Weight, instead of taking the first
 * child that passes. RandomNode builds a running total of the weights and maps a uniform draw onto
 * it. RandomSelectorEvaluater stores the pick in CurrentSelectNode and passes or fails with that
 * child's own Evaluate, while ticking reuses SelectorTicker.
 */
using System.Collections.Generic;
using UnityEngine;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 随机选择节点
    /// </summary>
    public class RandomSelectorNode<TInput> : SelectorNode<TInput>
    {
        public RandomSelectorNode() { }

        public RandomSelectorNode( params AbsNode<TInput>[] children ) : base( children ) { }

        public RandomSelectorNode( List<AbsNode<TInput>> children ) : base( children ) { }

        protected override void Init()
        {
            Evaluater = new RandomSelectorEvaluater<TInput>();
            Ticker = new SelectorTicker<TInput>();
        }


        public int RandomNode()
        {
            int count = 0;
            float allWeight = 0f;
            // weightMap[i] ends as the sum of weights 0..i; with weights 1 and 3 it becomes [1, 4]
            // and allWeight is 4.
            float[] weightMap = new float[ ChildrenCount ];
            for( int i = 0 ; i < ChildrenCount ; i++ )
            {
                AbsNode<TInput> node = GetChild( i );
                allWeight += node.Weight;
                weightMap[ count ] = node.Weight;
                if( count > 0 )
                {
                    weightMap[ count ] += weightMap[ count - 1 ];
                }
                count++;
            }
            count = 0;
            // With that map, a draw of 2.5 maps to child 1, since 1 is not above 2.5 but 4 is; a
            // draw of 0.5 maps to child 0.
            float randomWeight = Random.Range( 0f, allWeight );
            int index = MapWeight( randomWeight, weightMap );
            if( index < 0 && allWeight > 0f )
            {
                // The draw landed on the total; take the last child that carries weight.
                for( int i = ChildrenCount - 1 ; i >= 0 ; i-- )
                {
                    if( GetChild( i ).Weight > 0f )
                    {
                        return i;
                    }
                }
            }
            // With no children, or all weights zero, allWeight is 0, the draw is 0, no entry
            // exceeds it, and -1 comes back.
            return index;
        }

        /// <summary>
        /// 根据映射映射权值
        /// </summary>
        /// <param name="randomWeight">随机权值</param>
        /// <param name="weightMap">权值映射表</param>
        /// <returns></returns>
        protected int MapWeight( float randomWeight, float[] weightMap )
        {
            for( int i = 0 ; i < weightMap.Length ; i++ )
            {
                // The strict comparison means a zero-weight child, whose running total equals the
                // one before it, can never be the first entry above the draw.
                if( weightMap[ i ] > randomWeight )
                {
                    return i;
                }
            }
            return -1;
        }
    }

    public class RandomSelectorEvaluater<TInput> : AbsEvaluater<TInput>
    {
        public override bool Evaluate( TInput input )
        {
            RandomSelectorNode<TInput> selectorNode = Node as RandomSelectorNode<TInput>;
            // The chosen index is stored so the selector ticker can find it; a -1 here means no
            // child can be chosen.
            selectorNode.CurrentSelectNode = selectorNode.RandomNode();
            if( selectorNode.CurrentSelectNode < 0 )
            {
                return false;
            }
            return selectorNode.Children[ selectorNode.CurrentSelectNode ].Evaluate( input );
        }
    }
}
