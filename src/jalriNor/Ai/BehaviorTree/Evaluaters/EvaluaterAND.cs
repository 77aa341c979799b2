/*
 * True only when every contained condition is true; an empty list gives true.
 */
using System.Collections.Generic;

namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    /// <summary>
    /// 与 两个结点的所有条件相与
    /// </summary>
    public class EvaluaterAND<TInput> : EvaluaterList<TInput>
    {
        public EvaluaterAND(List<AbsEvaluater<TInput>> evaluaters)
            : base(evaluaters)
        {
        }

		public EvaluaterAND(params AbsEvaluater<TInput>[] evaluaters) : base(evaluaters)
		{
        }

        public override bool Evaluate(TInput input)
        {
            bool result = true;
            foreach (AbsEvaluater<TInput> evaluater in evaluaters)
            {
                // The &= operator does not short-circuit, so every condition is evaluated even
                // after one fails. For [true, false, true], result goes true, false, false.
                result &= evaluater.Evaluate(input); //当前条件与之前条件是否相与
            }
            return result;
        }
    }
}
