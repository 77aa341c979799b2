/*
 * A node that owns an ordered list of child nodes and chooses among them by priority. Each child
 * gets this node as its Parent when added, and adding past MaxChildCount throws
 * BehaviorTreeException. EvaluateNode asks the children in order and returns the first one that
 * selects a node. It falls back to this node's own condition only if none does.
 */
using System.Collections.Generic;
using jalriNor.Devs;

namespace jalriNor.Ai.BehaviorTree.Nodes
{
    /// <summary>
    /// 组合节点, 作为一个组合节点, 存在于一种树结构中
    /// </summary>
    public abstract class AbsGroupNode<TInput> : AbsNode<TInput>
    {
        // 无效节点索引
        public const int INVALID_NODE = -1;
        protected List<AbsNode<TInput>> children;
        /// <summary>
        /// Default limit on children; subclasses change it in Init, as DecoratorNode sets 1.
        /// </summary>
        protected int maxChildCount = 32;
        protected int lastRunningNode = INVALID_NODE;

        public AbsGroupNode() {
            Init();
        }

        /// <summary>
        /// Copies the array into a new list, whereas the List constructor below keeps the caller's
        /// list. Init runs last, so an overriding Init runs before the subclass constructor body.
        /// </summary>
        public AbsGroupNode(params AbsNode<TInput>[] children)
        {
            this.children = new List<AbsNode<TInput>>(children);
            SetChildren();
            Init();
        }

        public AbsGroupNode(List<AbsNode<TInput>> children)
        {
            this.children = children;
            SetChildren();
            Init();
        }

        /** 孩子节点 */
        public List<AbsNode<TInput>> Children
        {
            get { return children; } 
            set {
                if (MaxChildCount < value.Count)
                {
                    throw new BehaviorTreeException("the list count: " + value.Count + " is large than MaxChildCount:" + MaxChildCount);
                }
                children = value;
                SetChildren();
            }
        }
        /** 孩子节点个数 */
        public int ChildrenCount {
            get { return Children == null ? 0 : Children.Count; }
        }
        /** 孩子节点最大个数 */
        public int MaxChildCount {
            get { return maxChildCount; }
            set { maxChildCount = value; }
        }
        /** 最后一个Running结点 */
        public int LastRunningNode {
            get { return lastRunningNode; }  
            set { lastRunningNode = value; }
        }

        public void AddChild(AbsNode<TInput> child) {
            // The limit is checked before the null test, so a full node throws even for a null
            // child. For example, with MaxChildCount 1 and one child, 1 < 2 throws.
            if (children != null && MaxChildCount < children.Count + 1)
            {
                throw new BehaviorTreeException("the list count: " + children.Count + " is large than MaxChildCount:" + MaxChildCount);
            }
            if (child != null)
            {
                SetChild(child);
                if (children == null)
                {
                    children = new List<AbsNode<TInput>>();
                }
                children.Add(child);
            }
        }

        public void InsertChild(int index, AbsNode<TInput> child) {
            if (children != null && MaxChildCount < children.Count + 1)
            {
                throw new BehaviorTreeException("the list count: " + children.Count + " is large than MaxChildCount:" + MaxChildCount);
            }
            if (child != null)
            {
                SetChild(child);
                if (children == null)
                {
                    children = new List<AbsNode<TInput>>();
                }
                // List.Insert throws ArgumentOutOfRangeException when index is outside 0 to Count.
                children.Insert(index, child);
            }
        }

        public AbsNode<TInput> GetChild(int index) {
            // Returns null for an index outside the list or when there are no children.
            return IsValid(index)?Children[index]:null;
        }

        protected void SetChildren() {
			foreach(AbsNode<TInput> child in Children){
				if (child != null)
                {
                    SetChild(child);
                }
			}
        }

        protected void SetChild(AbsNode<TInput> child) {
            child.Parent = this;
        }

        protected void CheckMax()
        {
            if (children != null && MaxChildCount < children.Count)
            {
                Logger.D(children + "" != null);
                throw new BehaviorTreeException("the list count: " + children.Count + " is large than MaxChildCount:" + MaxChildCount);
            }
        }

        public bool IsValid(int index)
        {
            return Children != null ? (index >= 0 && index < Children.Count) : false;
        }

        public override bool EvaluateNode(TInput input, out AbsNode<TInput> node)
        {
			// Children are tried depth first in list order, and the first one that yields a node
			// wins, so earlier children have priority. For example, children [A false, B true]
			// select B without asking this node's own condition.
			for(int i = 0 ; i < ChildrenCount;i++){
				Children[i].EvaluateNode(input, out node);
				if (node != null)
				{
					return true;
				}
			}
			
			// This node's own condition is checked only when no child was chosen. Without a
			// condition, the group is never chosen itself.
			if (evaluater == null || !evaluater.Evaluate(input)){
				node = null;
				return false; // 条件不符合时
			}
			node = this;
			return true;
        }
    }
}
