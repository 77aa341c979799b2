/*
 * True when at least one contained condition is true; an empty list gives false.
 */
using System.Collections.Generic;

namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    /// <summary>
    /// 或 事件结点中有一个满足条件即可满足或条件
    /// </summary>
    public class EvaluaterOR<TInput> : EvaluaterList<TInput>
    {
        public EvaluaterOR(List<AbsEvaluater<TInput>> evaluaters)
            : base(evaluaters)
        {
        }

        public EvaluaterOR(params AbsEvaluater<TInput>[] evaluaters) : base(evaluaters)
        {
        }

        public override bool Evaluate(TInput input)
        {
            // Stops at the first true condition, so later conditions are not evaluated. For
            // [false, true, x], x is never called.
            foreach (AbsEvaluater<TInput> evaluater in evaluaters)
            {
                if (evaluater.Evaluate(input))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
