/*
 * A condition that is never met, so a node relying on it is never chosen by its own check.
 */
namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterFALSE<TInput> : AbsEvaluater<TInput>
    {
        public EvaluaterFALSE()
        {
        }

        public override bool Evaluate(TInput input)
        {
            return false;
        }
    }
}
