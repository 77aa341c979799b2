/*
 * Common base for float arithmetic nodes, typed as IComparable throughout.
 */
using System;

namespace jalriNor.Cs.Expressions
{
    public abstract class AbsFloatExpressionNode : AbsComparableExpressionNode<IComparable, IComparable, IComparable>
    { }
}
