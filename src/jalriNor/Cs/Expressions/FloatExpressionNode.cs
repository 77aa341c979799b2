/*
 * Float arithmetic: each node unboxes both children to float, so a child yielding a boxed int
 * throws InvalidCastException. Dividing by zero gives infinity or NaN rather than an exception, so
 * 1f/0f yields positive infinity.
 */
using System;

namespace jalriNor.Cs.Expressions
{
    public class FloatAddExpressionNode : AbsFloatExpressionNode
    {
        public override IComparable Result()
        {
            return (float)this.left.Result() + (float)this.right.Result();
        }
    }

    public class FloatSubExpressionNode : AbsFloatExpressionNode
    {
        public override IComparable Result()
        {
            return (float)this.left.Result() - (float)this.right.Result();
        }
    }

    public class FloatMulExpressionNode : AbsFloatExpressionNode
    {
        public override IComparable Result()
        {
            return (float)this.left.Result() * (float)this.right.Result();
        }
    }

    public class FloatDivExpressionNode : AbsFloatExpressionNode
    {
        public override IComparable Result()
        {
            return (float)this.left.Result() / (float)this.right.Result();
        }
    }
}
