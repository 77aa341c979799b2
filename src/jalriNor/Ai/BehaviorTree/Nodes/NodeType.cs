namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 节点类型. NodeFactory builds the first six kinds and returns null for the loop, random
    /// selector and parallel nodes.
    /// </summary>
    public enum NodeType
    {
        RootNode,
        SelectorNode,
        SequenceNode,
        DecoratorNode,
        ConditionNode,
        ActionNode,
        LoopNode,
        RandomSelectorNode,
        ParallelNode
    }
}
