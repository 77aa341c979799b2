/*
 * True when exactly one of two conditions holds.
 */
namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public class EvaluaterXOR<TInput> : AbsEvaluater<TInput>
    {
        protected AbsEvaluater<TInput> evaluaterA;
        protected AbsEvaluater<TInput> evaluaterB;

        public EvaluaterXOR(AbsEvaluater<TInput> evaluaterA, AbsEvaluater<TInput> evaluaterB)
        {
            this.evaluaterA = evaluaterA;
            this.evaluaterB = evaluaterB;
        }

        public override bool Evaluate(TInput input)
        {
            // The ^ operator on bools evaluates both sides: true ^ true gives false, and true ^
            // false gives true.
            return evaluaterA.Evaluate(input) ^ evaluaterB.Evaluate(input);
        }
    }
}
