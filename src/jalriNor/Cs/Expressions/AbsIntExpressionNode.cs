/*
 * Common base for integer arithmetic nodes, typed as IComparable throughout.
 */
using System;

namespace jalriNor.Cs.Expressions
{
    public abstract class AbsIntExpressionNode : AbsComparableExpressionNode<IComparable, IComparable, IComparable>
    { }
}
