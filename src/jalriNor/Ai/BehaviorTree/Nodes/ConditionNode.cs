/*
 * A plain node with nothing set; it is never chosen until an Evaluater is assigned.
 */
namespace jalriNor.Ai.BehaviorTree.Nodes
{
	public class ConditionNode<TInput> : AbsNode<TInput>
	{
		public ConditionNode(){
		}
	}
}
