/*
 * Fixes the result type of AbsYxValueExpression to bool.
 */
namespace jalriNor.Cs.Expressions {
    public abstract class AbsBoolYxExpression : AbsYxValueExpression<bool> {
        public AbsBoolYxExpression(string expressionStr) : base(expressionStr) {
        }
    }
}
