/*
 * A condition that is always met; ActionNode uses it when no condition is given.
 */
namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterTRUE<TInput> : AbsEvaluater<TInput>
    {
        public EvaluaterTRUE()
        {
        }

        public override bool Evaluate(TInput input)
        {
            return true;
        }
    }
}
