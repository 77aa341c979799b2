/*
 * Parses an infix string into a System.Linq.Expressions tree in the shunting-yard manner, using an
 * operand stack and an operator stack, and compiles it into a parameterless Func<TResult>.
 * Subclasses decide what each operand token means by implementing DefaultValueNode. The expected
 * order is construct, call Parse() once, then call Value(). Before parsing, or when the string is
 * empty, Value() returns default(TResult). The two stacks are instance fields cleared at the start
 * of each Parse(string) and shared with EvaluateWhile and the token readers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;

namespace jalriNor.Cs.Expressions {
    public abstract class AbsValueExpression<TResult> {
        public string expressionStr;
        public Expression rootNode;
        public Func<TResult> resultFunc;

        protected readonly Stack<Expression> expressionStack = new Stack<Expression>();
        protected readonly Stack<string> operatorStack = new Stack<string>();
        protected readonly List<string> parameters = new List<string>();

        protected bool parsed = false;

        /// <summary>
        /// Turns one operand token, such as 12, -3, name.sub or a quoted string, into an
        /// Expression; its type decides which operators the compiled tree can apply to it.
        /// </summary>
        public abstract Expression DefaultValueNode(string str);

        /// <summary>
        /// Describes one binary operator: its precedence, how many operands it pops, and the
        /// Expression factory that builds its node. Higher precedence binds tighter: * and / are 2,
        /// + and - are 1, comparisons are 0, and &amp;&amp; and || are -1.
        /// </summary>
        internal sealed class Operation {
            private readonly int precedence;
            private readonly int applyCount;
            private readonly string name;
            private readonly Func<List<Expression>, Expression> operation;

            public static readonly Operation Addition = new Operation(1, 2, AddMethod, "Addition");
            public static readonly Operation Subtraction = new Operation(1, 2, SubMethod, "Subtraction");
            public static readonly Operation Multiplication = new Operation(2, 2, MulMethod, "Multiplication");
            public static readonly Operation Division = new Operation(2, 2, DivMethod, "Division");
            public static readonly Operation Equal = new Operation(0, 2, EqualMethod, "Equal");
            public static readonly Operation NotEqual = new Operation(0, 2, NotEqualMethod, "NotEqual");
            public static readonly Operation GreaterThan = new Operation(0, 2, GreaterThanMethod, "GreaterThan");
            public static readonly Operation GreaterThanOrEqual = new Operation(0, 2, GreaterThanOrEqualsMethod, "GreaterThanOrEqual");
            public static readonly Operation LessThan = new Operation(0, 2, LessThanMethod, "LessThan");
            public static readonly Operation LessThanOrEqual = new Operation(0, 2, LessThanOrEqualsMethod, "LessThanOrEqual");
            /// <summary>
            /// Expression.And and Expression.Or build non-short-circuit nodes, so both sides are
            /// always evaluated.
            /// </summary>
            public static readonly Operation And = new Operation(-1, 2, AndMethod, "And");
            public static readonly Operation Or = new Operation(-1, 2, OrMethod, "Or");

            /// <summary>
            /// Characters that can appear in an operator token; ReadOperation joins runs of them
            /// into one token.
            /// </summary>
            public static readonly string InDefined = "+-*/=><&|!";

            private static readonly Dictionary<string, Operation> Operations = new Dictionary<string, Operation> {
                { "+", Addition },
                { "-", Subtraction },
                { "*", Multiplication },
                { "/", Division },
                { "==", Equal},
                { "!=", NotEqual},
                { ">",  GreaterThan},
                { ">=", GreaterThanOrEqual },
                { "<", LessThan},
                { "<=", LessThanOrEqual},
                { "&&", And},
                { "||", Or},
            };

            private Operation(int precedence, int applyCount, Func<List<Expression>, Expression> operation, string name) {
                this.precedence = precedence;
                this.applyCount = applyCount;
                this.operation = operation;
                this.name = name;
            }

            public int Precedence {
                get { return precedence; }
            }

            public int ApplyCount {
                get { return applyCount; }
            }

            public Expression Apply(List<Expression> nodes) {
                return operation(nodes);
            }

            /// <summary>
            /// Maps a token to its operator; tokens not in the table, such as a lone = or =&gt;,
            /// throw InvalidCastException.
            /// </summary>
            public static explicit operator Operation(string operation) {
                Operation dataModelExpOperation;
                if (Operations.TryGetValue(operation, out dataModelExpOperation))
                    return dataModelExpOperation;

                throw new InvalidCastException();
            }

            public static bool IsInDefined(char c) {
                return InDefined.Contains(c.ToString());
            }

            public static bool IsDefined(string operation) {
                return Operations.ContainsKey(operation);
            }

            /// <summary>
            /// '-', '+' and '!' can only start an operator token, so in a&lt;-1 the reader stops
            /// after &lt; and leaves -1 to be read as a negative operand.
            /// </summary>
            public static bool IsMustStart(char c) {
                return (c == '-') || (c == '+') || (c == '!');
            }

            #region 表达式方法

            public static Expression EqualMethod(List<Expression> nodes) {
                return Expression.Equal(nodes[0], nodes[1]);
            }
            public static Expression GreaterThanMethod(List<Expression> nodes) {
                return Expression.GreaterThan(nodes[0], nodes[1]);
            }
            public static Expression GreaterThanOrEqualsMethod(List<Expression> nodes) {
                return Expression.GreaterThanOrEqual(nodes[0], nodes[1]);
            }
            public static Expression LessThanMethod(List<Expression> nodes) {
                return Expression.LessThan(nodes[0], nodes[1]);
            }
            public static Expression LessThanOrEqualsMethod(List<Expression> nodes) {
                return Expression.LessThanOrEqual(nodes[0], nodes[1]);
            }
            public static Expression AndMethod(List<Expression> nodes) {
                return Expression.And(nodes[0], nodes[1]);
            }
            public static Expression OrMethod(List<Expression> nodes) {
                return Expression.Or(nodes[0], nodes[1]);
            }
            public static Expression NotEqualMethod(List<Expression> nodes) {
                return Expression.NotEqual(nodes[0], nodes[1]);
            }
            public static Expression AddMethod(List<Expression> nodes) {
                return Expression.Add(nodes[0], nodes[1]);
            }
            public static Expression SubMethod(List<Expression> nodes) {
                return Expression.Subtract(nodes[0], nodes[1]);
            }
            public static Expression MulMethod(List<Expression> nodes) {
                return Expression.Multiply(nodes[0], nodes[1]);
            }
            public static Expression DivMethod(List<Expression> nodes) {
                return Expression.Divide(nodes[0], nodes[1]);
            }

            #endregion 表达式方法
        }

        public AbsValueExpression(string expressionStr) {
            // Spaces are removed up front, so the space branches in Parse only matter when
            // Parse(string) is called directly with another string.
            this.expressionStr = expressionStr.Replace(" ", string.Empty);
        }

        public virtual Expression Parse(string str) {
            Expression rootNode = null;

            parameters.Clear();
            operatorStack.Clear();
            expressionStack.Clear();
            if (!string.IsNullOrEmpty(str)) {
                using (StringReader reader = new StringReader(str)) {
                    int next;
                    // After an operand or ')' a '-' is the subtraction operator, not a sign.
                    bool afterOperand = false;
                    while ((next = reader.Peek()) > -1) {
                        char current = (char)next;

                        // A '-' starts an operand only when no operand or ')' came just before it,
                        // so 3*-2 reads -2 as one token while 3-2 reads '-' as an operator.
                        if (IsOperand(current) && !(current == '-' && afterOperand)) {
                            expressionStack.Push(ReadOperand(reader));
                            afterOperand = true;
                            continue;
                        }
                        // Any non-operand character clears the flag except ')', which ends a
                        // value, and a space, which keeps whatever was there before it.
                        afterOperand = current == ')' || (current == ' ' && afterOperand);

                        string operation;
                        if (Operation.IsInDefined(current)) {
                            operation = ReadOperation(reader);
                            Operation operation2 = (Operation)operation;
                            // Pops and applies stacked operators while their precedence is greater
                            // than or equal to the new one, which makes equal levels
                            // left-associative: in 8-3-2 the first - is applied before the second
                            // is pushed, giving (8-3)-2 = 3.
                            EvaluateWhile(
                                () => operatorStack.Count > 0 && operatorStack.Peek() != "(" && (
                                        !(operation2.Precedence > ((Operation)operatorStack.Peek()).Precedence)
                                    )
                                );
                            operatorStack.Push(operation);

                        } else if (current == '(') {
                            reader.Read();
                            operatorStack.Push("(");
                        } else if (current == ')') {
                            reader.Read();
                            EvaluateWhile(() => operatorStack.Count > 0 && operatorStack.Peek() != "(");
                            // Removes the matching '(' after the operators inside it have been
                            // applied.
                            operatorStack.Pop();
                        } else if (current == ' ') {
                            reader.Read();
                        } else {
                            throw new ArgumentException(string.Format("Encountered invalid character {0}", current), "expression");
                        }

                    }
                }

                // At the end the remaining operators are applied, and the top of the operand stack
                // holds the whole tree.
                EvaluateWhile(() => operatorStack.Count > 0 && operatorStack.Peek() != "(");
                rootNode = expressionStack.Peek();
            }
            return rootNode;
        }

        public virtual void Parse() {
            // The parsed flag makes later calls do nothing, so changing expressionStr after the
            // first Parse() does not rebuild the tree.
            if (!parsed) {
                rootNode = Parse(expressionStr);
                if (rootNode != null) {
                    // Expression.Lambda with no parameters builds a Func of the root node's type,
                    // so the cast succeeds only when that type is exactly TResult, for example
                    // bool for a comparison in a bool expression.
                    resultFunc = (Func<TResult>)Expression.Lambda(rootNode).Compile();
                }
                parsed = true;
            }
        }

        public virtual TResult Value() {
            return resultFunc == null ? default(TResult) : resultFunc();
        }

        protected void EvaluateWhile(Func<bool> condition) {
            while (condition()) {
                Operation operation = (Operation)operatorStack.Pop();
                List<Expression> nodes = new List<Expression>();
                // Operands pop off in reverse order, and reversing puts the left operand first:
                // for 8/2 the stack pops 2 then 8, and the node built is 8/2. Expression factories
                // throw InvalidOperationException when the two operand types have no matching
                // operator.
                for (int i = 0; i < operation.ApplyCount; i++) {
                    nodes.Add(expressionStack.Pop());
                }
                nodes.Reverse();
                expressionStack.Push(operation.Apply(nodes));
            }
        }

        protected Expression ReadOperand(TextReader reader) {
            string str = string.Empty + (char)reader.Read();

            int next;
            while ((next = reader.Peek()) > -1) {
                char nextChar = (char)next;

                // An operand runs over letters, digits and . , _ [ ] ", so tokens like a.b[0] or a
                // quoted word stay whole; the first character is taken unchecked, which is how a
                // leading '-' joins the number.
                if (Char.IsLetterOrDigit(nextChar) || nextChar == '.' || nextChar == ',' || nextChar == '_'
                    || nextChar == '[' || nextChar == ']' || nextChar == '\"') {
                    reader.Read();
                    str += nextChar;
                    continue;
                }
                break;
            }
            return DefaultValueNode(str);
        }

        protected bool IsOperand(char next) {
            return char.IsLetterOrDigit(next) || next == '-' || next == '\"';
        }

        protected string ReadOperation(TextReader reader) {
            string str = string.Empty + (char)reader.Read();
            int next;
            while ((next = reader.Peek()) > -1) {
                char nextChar = (char)next;

                if (Operation.IsInDefined(nextChar) && !Operation.IsMustStart(nextChar)) {
                    reader.Read();
                    str += nextChar;
                    continue;
                }
                break;
            }
            return str;
        }
    }
}
