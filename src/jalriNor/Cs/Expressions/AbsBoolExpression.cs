/*
 * Fixes the value expression's result type to bool, for conditions.
 */
namespace jalriNor.Cs.Expressions {
    public abstract class AbsBoolExpression : AbsValueExpression<bool> {
        public AbsBoolExpression(string expressionStr) : base(expressionStr) {
        }
    }
}
