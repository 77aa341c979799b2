/*
 * Boolean and/or nodes over two bool children; C# && and || short-circuit, so the right child is
 * not evaluated when the left already decides the result.
 */
namespace jalriNor.Cs.Expressions
{
    public abstract class AbsBoolExpressionNode: AbsComparableExpressionNode<bool, bool, bool>
    { }

    public class AndExpressionNode : AbsBoolExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result() && this.right.Result();

            // With one child missing, the other child's value is returned; with neither, the
            // result is false.
            if (this.left != null)
                return this.left.Result();

            return this.right != null && this.right.Result();
        }
    }

    public class OrExpressionNode : AbsBoolExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result() || this.right.Result();

            if (this.left != null)
                return this.left.Result();

            return this.right != null && this.right.Result();
        }
    }

    public class NotExpressionNode : AbsBoolExpressionNode
    {
        public override bool Result()
        {
            // Returns the negation of the left child's value, or false when there is none.
            return this.left != null && !this.left.Result();
        }
    }
}
