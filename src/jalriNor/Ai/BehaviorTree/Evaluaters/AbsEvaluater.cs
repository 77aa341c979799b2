/*
 * Base for condition checks. Evaluate tells whether the owning node may be chosen for the given
 * input, and Node is virtual so composite conditions can pass the owner down to their parts.
 */
using jalriNor.Ai.BehaviorTree.Nodes;


namespace jalriNor.Ai.BehaviorTree.Evaluaters
{
    public abstract class AbsEvaluater<TInput>
    {
        protected AbsNode<TInput> node;					//  这个Evaluater所属的节点

        public abstract bool Evaluate(TInput input);	//  取得节点的评价值

        public virtual AbsNode<TInput> Node				//  这个Evaluater所属的节点
        {
            get
            {
                return this.node;
            }
            set
            {
                this.node = value;
            }
        }
    }
}
