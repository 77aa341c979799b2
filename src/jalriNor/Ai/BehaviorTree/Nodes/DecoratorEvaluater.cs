/*
 * Condition for a decorator that reports the first child's own Evaluate result, so the node must
 * be a group with at least one child.
 */
using jalriNor.Ai.BehaviorTree.Evaluaters;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    public class DecoratorEvaluater<TInput> : AbsEvaluater<TInput>
    {

        public DecoratorEvaluater() { }

        public override bool Evaluate(TInput input)
        {
            return (Node as AbsGroupNode<TInput>).Children[0].Evaluate(input);
        }
    }
}
