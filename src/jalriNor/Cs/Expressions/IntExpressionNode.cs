/*
 * Integer arithmetic: each node unboxes both children to int, so a child yielding a float throws
 * InvalidCastException. Division truncates toward zero, 7/2 giving 3, and a zero divisor throws
 * DivideByZeroException.
 */
using System;

namespace jalriNor.Cs.Expressions
{
    public class IntAddExpressionNode : AbsIntExpressionNode
    {
        public override IComparable Result()
        {
            return (int)this.left.Result() + (int)this.right.Result();
        }
    }

    public class IntSubExpressionNode : AbsIntExpressionNode
    {
        public override IComparable Result()
        {
            return (int)this.left.Result() - (int)this.right.Result();
        }
    }

    public class IntMulExpressionNode : AbsIntExpressionNode
    {
        public override IComparable Result()
        {
            return (int)this.left.Result() * (int)this.right.Result();
        }
    }

    public class IntDivExpressionNode : AbsIntExpressionNode
    {
        public override IComparable Result()
        {
            return (int)this.left.Result() / (int)this.right.Result();
        }
    }
}
