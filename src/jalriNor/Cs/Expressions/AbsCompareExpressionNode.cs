/*
 * Comparison nodes over two IComparable children, evaluated with the left value's Equals or
 * CompareTo. Mixed types matter here: a boxed int 1 does not equal a boxed float 1f, and
 * Int32.CompareTo throws ArgumentException when given a float. Every node returns false when both
 * children are missing.
 */
using System;

namespace jalriNor.Cs.Expressions
{
    public abstract class AbsCompareExpressionNode:AbsExpressionNode<bool,IComparable, IComparable>
    { }

    public class EqualsCompareExpressionNode : AbsCompareExpressionNode
    {
        public override void AddNode(AbsYxExpression node)
        {
            base.AddNode(node);
        }

        public override bool Result()
        {
            // Equals is the left value's object equality, so 3 == 3 is true only when both sides
            // box the same type.
            return this.left != null && this.right != null && this.left.Result().Equals(this.right.Result());
        }
    }

    public class LessThanCompareExpressionNode : AbsCompareExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result().CompareTo(this.right.Result()) < 0;

            // A missing child counts as the smaller side: left only gives false, right only gives
            // true.
            if (this.left != null)
                return false;

            if (this.right != null)
                return true;

            return false;
        }
    }

    public class LessThanOrEqualsCompareExpressionNode : AbsCompareExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result().CompareTo(this.right.Result()) <= 0;

            // Same missing-child rule as LessThan: left only gives false and right only gives
            // true, even when the values would be equal.
            if (this.left != null)
                return false;

            if (this.right != null)
                return true;

            return false;
        }
    }

    public class GreaterThanCompareExpressionNode : AbsCompareExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result().CompareTo(this.right.Result()) > 0;

            // Here left only gives true and right only gives false, the mirror of the less-than
            // nodes.
            if (this.left != null)
                return true;

            return this.right != null && false;
        }
    }

    public class GreaterThanOrEqualsCompareExpressionNode : AbsCompareExpressionNode
    {
        public override bool Result()
        {
            if (this.left != null && this.right != null)
                return this.left.Result().CompareTo(this.right.Result()) >= 0;

            if (this.left != null)
                return true;

            return this.right != null && false;
        }
    }
}
