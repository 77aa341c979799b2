/*
 * Binary nodes whose result and both child results are constrained to IComparable types.
 */
namespace jalriNor.Cs.Expressions
{
    public abstract class AbsComparableExpressionNode<TResult, TLeftResult, TRightResult>
        : AbsExpressionNode<TResult, TLeftResult, TRightResult> where TResult : System.IComparable
        where TLeftResult : System.IComparable where TRightResult : System.IComparable
    { }
}
