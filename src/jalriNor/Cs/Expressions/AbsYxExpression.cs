/*
 * Base node types for parsed condition trees: every node takes children through AddNode, result
 * nodes evaluate through Result(), leaves ignore children and binary nodes hold typed left and
 * right children.
 */
namespace jalriNor.Cs.Expressions
{
    public abstract class  AbsYxExpression
    {
        public abstract void AddNode(AbsYxExpression node);
    }

    public abstract class AbsResultNode<TResult> : AbsYxExpression
    {
        public abstract TResult Result();
    }

    /// <summary>
    /// Leaf nodes: AddNode does nothing, so any child handed to a value node is dropped.
    /// </summary>
    public abstract class AbsValueNode<TResult> : AbsResultNode<TResult>
    {
        public override void AddNode(AbsYxExpression node)
        {
           
        }
    }

    public abstract class AbsExpressionNode<TResult, TLeftResult, TRightResult> : AbsResultNode<TResult>
    {
        public AbsResultNode<TLeftResult> left;
        public AbsResultNode<TRightResult> right;

        public virtual AbsYxExpression Left {
            get { return left; }
            // The setter casts, so adding a child whose result type is not TLeftResult throws
            // InvalidCastException; Right behaves the same with TRightResult.
            set { left = (AbsResultNode<TLeftResult>)value; }
        }

        public virtual AbsYxExpression Right {
            get { return right; }
            set { right = (AbsResultNode<TRightResult>)value; }
        }

        /// <summary>
        /// The first call fills Left and the second Right; any further call is ignored.
        /// </summary>
        public override void AddNode(AbsYxExpression node)
        {
            if (this.Left == null)
            {
                this.Left = node;
                return;
            }

            if (this.Right == null)
            {
                this.Right = node;
            }
        }
    }
}
