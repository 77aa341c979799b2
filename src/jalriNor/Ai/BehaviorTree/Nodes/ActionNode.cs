/*
 * A leaf node built from a condition and a ticker. A missing condition defaults to EvaluaterTRUE,
 * and a missing ticker defaults to TickerNONE.
 */
using jalriNor.Ai.BehaviorTree.Evaluaters;
using jalriNor.Ai.BehaviorTree.Tickers;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 节点行为节点
    /// </summary>
    public class ActionNode<TInput> : AbsNode<TInput>
    {
        public ActionNode()
            : this(new EvaluaterTRUE<TInput>())
        {
        }

        public ActionNode(AbsEvaluater<TInput> evaluater)
            : this(evaluater, new TickerNONE<TInput>())
        {
        }

        public ActionNode(AbsTicker<TInput> ticker)
            : this(new EvaluaterTRUE<TInput>(), ticker)
        {
        }

        public ActionNode(AbsEvaluater<TInput> evaluater, AbsTicker<TInput> ticker)
        {
            // Assigning through the properties links both objects back to this node.
            Evaluater = evaluater;
            Ticker = ticker;
        }
	}

}
