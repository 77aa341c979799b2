/*
 * A group node limited to one child, whose own choice follows that child's condition.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 装饰节点
    /// </summary>
    public class DecoratorNode<TInput> : AbsGroupNode<TInput>
    {

        public DecoratorNode() : base() { }

        public DecoratorNode(params AbsNode<TInput>[] childs)
            : base(childs)
        {
        }

        public DecoratorNode(System.Collections.Generic.List<AbsNode<TInput>> childs)
            : base(childs)
        {
        }

        /// <summary>
        /// Called from the base constructor after the children are set. The evaluater is assigned
        /// through the property so that it is linked to this node.
        /// </summary>
        protected override void Init(){
            MaxChildCount = 1;
            this.Evaluater = new DecoratorEvaluater<TInput>();
        }
    }
}
