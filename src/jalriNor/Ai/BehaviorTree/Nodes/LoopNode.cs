/*
 * Repeats a single child node a set number of times, or without end when the count is
 * LOOP_INFINITE. LoopNode keeps the target count and the running count. LoopEvaluater lets the
 * loop start only while NeedLoop holds, child 0 exists and that child's own Evaluate passes.
 * LoopTicker drains the child's Tick enumerator pass after pass, adding one to the count after
 * each pass and zeroing it at the end. Transition forwards to the children's Transition and also
 * zeroes the count, so an interrupted loop starts over.
 */
using System.Collections;
using System.Collections.Generic;
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class LoopNode<TInput> : AbsGroupNode<TInput>
    {
        /// <summary>
        /// Sentinel for LoopCount; any other negative value makes NeedLoop false from the start,
        /// since 0 &lt; -2 fails.
        /// </summary>
        public const int LOOP_INFINITE = -1;
        /// <summary>
        /// 循环次数
        /// </summary>
        protected int loopCount = 0;
        /// <summary>
        /// 当前循环次数
        /// </summary>
        protected int currentLoopCount = 0;

        public LoopNode() { }

        public LoopNode( params AbsNode<TInput>[] children ) : base( children ) { }

        public LoopNode( List<AbsNode<TInput>> children ) : base( children ) { }

        public int LoopCount
        {
            get { return loopCount; }
            set { loopCount = value; }
        }

        public int CurrentLoopCount
        {
            get { return currentLoopCount; }
            set { currentLoopCount = value; }
        }

        protected override void Init()
        {
            // Limits the node to one child; the evaluator checks only index 0.
            MaxChildCount = 1;
            Evaluater = new LoopEvaluater<TInput>();
            Ticker = new LoopTicker<TInput>();
            CheckMax();
        }

        public bool IsInfinite()
        {
            return loopCount == LOOP_INFINITE;
        }

        /// <summary>
        /// 是否需要继续迭代
        /// </summary>
        /// <returns></returns>
        public bool NeedLoop()
        {
            // With LoopCount 3 this holds for counts 0, 1 and 2 and fails at 3, giving three
            // passes; the default LoopCount of 0 never loops, so both Evaluate and Tick do
            // nothing.
            if( IsInfinite() || currentLoopCount < loopCount )
            {
                return true;
            }

            return false;
        }
    }

    public class LoopEvaluater<TInput> : AbsEvaluater<TInput>
    {
        public override bool Evaluate( TInput input )
        {
            LoopNode<TInput> loopNode = Node as LoopNode<TInput>;
            bool isPass = false;
            if( loopNode.NeedLoop() && loopNode.IsValid( 0 ) )
            {
                isPass = loopNode.Children[ 0 ].Evaluate( input );
            }
            return isPass;
        }
    }

    // 循环节点迭代器
    public class LoopTicker<TInput> : AbsTicker<TInput>
    {
        public override IEnumerator Tick( TInput input )
        {
            LoopNode<TInput> loopNode = Node as LoopNode<TInput>;
            // NeedLoop consults IsInfinite, so a LOOP_INFINITE count of -1 keeps running the child.
            while( loopNode.NeedLoop() )
            {
                for( int i = 0 ; i < loopNode.Children.Count ; i++ )
                {
                    AbsNode<TInput> child = loopNode.GetChild( i );
                    IEnumerator subEnumerator = child.Tick( input );
                    while( subEnumerator.MoveNext() )
                    {
                        yield return subEnumerator.Current;
                    }
                }
                loopNode.CurrentLoopCount += 1;
            }
            // Zeroing after the last pass lets the next Tick run the full count again.
            loopNode.CurrentLoopCount = 0;
        }

        public override IEnumerator Transition( TInput input )
        {
            LoopNode<TInput> loopNode = Node as LoopNode<TInput>;
            for( int i = 0 ; i < loopNode.Children.Count ; i++ )
            {
                IEnumerator subEnumerator = loopNode.GetChild( i ).Transition( input );
                while( subEnumerator.MoveNext() )
                {
                    yield return subEnumerator.Current;
                }
            }
            loopNode.CurrentLoopCount = 0;
        }
    }
}
