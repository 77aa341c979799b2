/*
 * Inverts one wrapped condition: true when it is false, and false when it is true.
 */
namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterNOT<TInput> : AbsEvaluater<TInput>
    {
        protected AbsEvaluater<TInput> evaluater;

        public EvaluaterNOT(AbsEvaluater<TInput> evaluater)
        {
            this.evaluater = evaluater;
        }

        public override bool Evaluate(TInput input)
        {
            return !evaluater.Evaluate(input);
        }
    }
}
