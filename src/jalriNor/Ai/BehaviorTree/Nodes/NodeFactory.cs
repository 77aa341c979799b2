/*
 * Builds a new node for a NodeType value; RootNode and SelectorNode both yield a SelectorNode, and
 * any value without a case returns null, so callers need to check the result before using it.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 节点工厂
    /// </summary>
    public class NodeFactory
    {
        public static AbsNode<TInput> NewNode<TInput>( NodeType nodeType )
        {
            switch( nodeType )
            {
                case NodeType.RootNode:
                    return new SelectorNode<TInput>();

                case NodeType.SelectorNode:
                    return new SelectorNode<TInput>();

                case NodeType.SequenceNode:
                    return new SequenceNode<TInput>();

                case NodeType.DecoratorNode:
                    return new DecoratorNode<TInput>();

                case NodeType.ConditionNode:
                    return new ConditionNode<TInput>();

                case NodeType.ActionNode:
                    return new ActionNode<TInput>();
                default:
                    return null;
            }
        }
    }
}
