namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 并行复合节点
    /// </summary>
    public abstract class ParallelNode<TInput> : AbsGroupNode<TInput>
    {
        /// <summary>
        /// 已完成子节点数
        /// </summary>
        protected int finishedChildCount = 0;
        /// <summary>
        /// 目标完成子节点数
        /// </summary>
        protected int targetFinishedChildCount;
    }
}
