/*
 * Turns an infix condition string into a tree of AbsYxExpression nodes with a shunting-yard pass.
 * Operands go onto expressionStack and operator tokens onto operatorStack; EvaluateWhile pops
 * operators with their operands, builds a node and pushes it back as a new operand. Subclasses
 * decide what an operand token becomes through DefaultValueNode. The nested Operation table fixes
 * each operator's precedence, operand count and node type. Parse() stores the finished tree in
 * rootNode and must run before Value(), which evaluates it; the stacks are instance fields cleared
 * at each parse, so one instance must not parse two strings at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Linq.Expressions;
using jalriNor.Devs;

namespace jalriNor.Cs.Expressions
{
    public abstract class AbsYxValueExpression<TResult>
    {
        /// <summary>
        /// 表达式
        /// </summary>
        public string expressionStr;

        /// <summary>
        /// Root of the last tree built by Parse(); null before parsing or when the string was
        /// empty, in which case Value() returns default(TResult).
        /// </summary>
        public AbsYxExpression rootNode;

        /// <summary>
        /// Working stacks of the shunting-yard pass; operatorStack holds operator tokens and "("
        /// markers as plain strings, converted to Operation only when applied.
        /// </summary>
        protected readonly Stack<AbsYxExpression> expressionStack = new Stack<AbsYxExpression>();
        protected readonly Stack<string> operatorStack = new Stack<string>();
        protected readonly List<string> parameters = new List<string>();

        /// <summary>
        /// 生成Expression
        /// </summary>
        /// <param name="expressionStr"></param>
        public AbsYxValueExpression(string expressionStr)
        {
            // Spaces are removed once here, also inside quoted text, so a stored expression never
            // reaches the space branch in Parse; a null string throws NullReferenceException.
            this.expressionStr = expressionStr.Replace(" ", string.Empty);//去掉空格
        }

        public virtual AbsYxExpression Parse(string str)
        {
            AbsYxExpression rootNode = null;

            // Reset so a second parse on the same instance starts from empty stacks.
            parameters.Clear();
            operatorStack.Clear();
            expressionStack.Clear();

            if (!string.IsNullOrEmpty(str))
            {
                using (var reader = new StringReader(str))
                {
                    var afterOperand = false;
                    while (reader.Peek() > -1)
                    {
                        var next = (char)reader.Peek();

                        //操作数=> a or 100.12
                        if (this.IsOperand(next) && !(next == '-' && afterOperand))
                        {
                            // '-' and '"' count as operand starts and are checked before
                            // operators, so "-5" or quoted text is read whole as one operand
                            // token; a '-' right after an operand is read as subtraction.
                            this.expressionStack.Push(this.ReadOperand(reader));
                            afterOperand = true;
                        }
                        else
                        {
                            //操作符 => + - * /
                            if (Operation.IsInDefined(next))
                            {
                                // Reads a maximal operator run such as ">=" or "&&"; a token not
                                // in the table, such as a lone "=" or "&", makes the cast below
                                // throw InvalidCastException.
                                var nextOperation = this.ReadOperation(reader);

                                //检查操作符是否存在
                                var currentOperation = (Operation)nextOperation;

                                // Applies every stacked operator of equal or higher precedence
                                // before pushing this one, which makes operators left-associative:
                                // in a*b+c, "*" (2) is applied when "+" (1) arrives, comparisons
                                // (0) come next and && and || (-1) bind loosest.
                                this.EvaluateWhile(() => this.operatorStack.Count > 0 && this.operatorStack.Peek() != "(" &&
                                    currentOperation.Precedence <= ((Operation)this.operatorStack.Peek()).Precedence);

                                this.operatorStack.Push(nextOperation);
                                afterOperand = false;
                            }
                            else if (next == '(')
                            {
                                reader.Read();

                                this.operatorStack.Push("(");
                                afterOperand = false;
                            }
                            else if (next == ')')
                            {
                                reader.Read();

                                // Applies everything back to the matching "(" and then discards
                                // that marker; a ")" with no "(" leaves the stack empty and the
                                // Pop throws InvalidOperationException.
                                this.EvaluateWhile(() => this.operatorStack.Count > 0 && this.operatorStack.Peek() != "(");

                                this.operatorStack.Pop();
                                afterOperand = true;
                            }
                            else if (next == ' ')
                            {
                                reader.Read();
                            }
                            else
                            {
                                throw new ArgumentException(string.Format("Encountered invalid character {0}", next), "expression");
                            }
                        }
                    }
                }

                // Drains the remaining operators but stops at an unmatched "(", leaving it and
                // anything beneath it unapplied.
                this.EvaluateWhile(() => this.operatorStack.Count > 0 && this.operatorStack.Peek() != "(");

                // The finished tree is the top node; input with no operands, such as "()", leaves
                // the stack empty and Peek throws InvalidOperationException.
                rootNode = this.expressionStack.Peek();
            }

            return rootNode;
        }

        /// <summary>
        /// Replaces rootNode on every call by reparsing the stored string.
        /// </summary>
        public virtual void Parse() {
            rootNode = Parse(expressionStr);
        }

        /// <summary>
        /// 展开计算值
        /// </summary>
        /// <returns></returns>
        public virtual TResult Value() {
            // The root must be an AbsResultNode<TResult>, otherwise the cast throws
            // InvalidCastException.
            return rootNode == null ? default(TResult) : ((AbsResultNode<TResult>)rootNode).Result();
        }

        protected void EvaluateWhile(Func<bool> condition)
        {
            while (condition.Invoke())
            {
                var currentOperation = (Operation)this.operatorStack.Pop();//操作符栈中扔出来一个符号
                var operands = new List<AbsYxExpression>();
                // Pops as many nodes as the operator takes; too few stacked operands, as with a
                // leading binary operator, make Pop throw InvalidOperationException.
                for (var i = 0; i < currentOperation.ApplyCount; i++)
                {
                    operands.Add(this.expressionStack.Pop());
                }
                // Operands come off the stack right one first, so the list is reversed into
                // left-to-right order: for 8/2 the pops give [2, 8] and Apply receives [8, 2].
                operands.Reverse();
                this.expressionStack.Push(currentOperation.Apply(operands));
            }
        }

        protected bool IsOperand(char next)
        {
            return char.IsLetterOrDigit(next) || next == '-' || next == '"';
        }

        /// <summary>
        /// 读取一个变量（非操作符 可能是 数字 或者 变量名）
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected AbsYxExpression ReadOperand(TextReader reader) {
            // The first character was already accepted by IsOperand; after it only letters,
            // digits, '.', '_', '[', ']' and '"' are appended, and any other character ends the
            // token.
            var str = string.Empty + (char)reader.Read();
            var next = -1;
            while ((next = reader.Peek()) > -1)
            {
                var chr = (char)next;
                if (char.IsLetterOrDigit(chr) || chr == '.'|| chr == '_' || chr == '['|| chr == ']' || chr == '"')
                {
                    reader.Read();
                    str += chr;
                }
                else
                {
                    break;
                }
            }

            //获取默认的节点
            return this.DefaultValueNode(str);
        }

        /// <summary>
        /// 读取一个操作符（+ 、－ 、 * 、 /）
        /// </summary>
        /// <param name="reader"></param>
        /// <returns></returns>
        protected string ReadOperation(TextReader reader) {
            // The first character is kept as is; following operator characters are appended unless
            // they are '-', '+' or '!', so in "a>=-1" the token is ">=" and the '-' starts the
            // operand "-1".
            var str = string.Empty + (char)reader.Read();
            var next = -1;
            while ((next = reader.Peek()) > -1)
            {
                var chr = (char)next;
                if (Operation.IsInDefined(chr) && !Operation.IsMustStart(chr))
                {
                    reader.Read();
                    str += chr;
                }
                else
                {
                    break;
                }
            }

            return str;
        }

        /// <summary>
        /// Maps one operand token to a node; the node type chosen here is what the arithmetic
        /// builders below inspect.
        /// </summary>
        public abstract AbsYxExpression DefaultValueNode(string str);

        /// <summary>
        /// 加法，减法，乘法，除法
        /// </summary>
        internal sealed class Operation
        {
            private readonly int precedence;
            private readonly int applyCount;
            private readonly string name;
            private readonly Func<List<AbsYxExpression>, AbsYxExpression> operation;

            public int Precedence { get { return precedence; } }
            public int ApplyCount { get { return applyCount; } }

            public AbsYxExpression Apply(List<AbsYxExpression> nodes) {
                return this.operation(nodes);
            }

            public static readonly Operation Addition = new Operation(1, 2, AddMethod, "Addition");
            public static readonly Operation Subtraction = new Operation(1, 2, SubMethod, "Subtraction");
            public static readonly Operation Multiplication = new Operation(2, 2, MulMethod, "Multiplication");
            public static readonly Operation Division = new Operation(2, 2, DivMethod, "Division");

            public static readonly Operation Equal = new Operation(0, 2, EqualMethod, "Equal");
            public static readonly Operation GreaterThan = new Operation(0, 2, GreaterThanMethod, "GreaterThan");
            public static readonly Operation GreaterThanOrEqual = new Operation(0, 2, GreaterThanOrEqualsMethod, "GreaterThanOrEqual");
            public static readonly Operation LessThan = new Operation(0, 2, LessThanMethod, "LessThan");
            public static readonly Operation LessThanOrEqual = new Operation(0, 2, LessThanOrEqualsMethod, "LessThanOrEqual");

            public static readonly Operation And = new Operation(-1, 2, AndMethod, "And");
            public static readonly Operation Or = new Operation(-1, 2, OrMethod, "Or");

            /// <summary>
            /// Characters that can start or continue an operator token; '=', '&amp;' and '|' occur
            /// here singly, but the table holds only their doubled forms.
            /// </summary>
            public static readonly string InDefined = "+-*/=><&|";
            private static readonly Dictionary<string, Operation> Operations = new Dictionary<string, Operation>
            {
                { "+", Operation.Addition },
                { "-", Operation.Subtraction },
                { "*", Operation.Multiplication },
                { "/", Operation.Division },
                { "==", Operation.Equal },
                { ">", Operation.GreaterThan },
                { ">=", Operation.GreaterThanOrEqual },
                { "<", Operation.LessThan },
                { "<=", Operation.LessThanOrEqual },
                { "&&", Operation.And },
                { "||", Operation.Or },
            };

            private Operation(int precedence, int applyCount, Func<List<AbsYxExpression>, AbsYxExpression> operation, string name)
            {
                this.precedence = precedence;
                this.applyCount = applyCount;
                this.operation = operation;
                this.name = name;
            }

            public static explicit operator Operation(string operation)
            {
                if (Operation.Operations.TryGetValue(operation, out Operation result))
                {
                    return result;
                }

                throw new InvalidCastException();
            }

            public static bool IsInDefined(char c)
            {
                return Operation.InDefined.Contains(c.ToString());
            }

            public static bool IsDefined(string operation) {
                return Operation.Operations.ContainsKey(operation);
            }

            /// <summary>
            /// Characters that must begin a new token, so ReadOperation stops before them.
            /// </summary>
            public static bool IsMustStart(char c)
            {
                return c == '-' || c == '+' || c == '!';
            }

            #region 操作实现

            /// <summary>
            /// Comparison and logic builders add operands in order, so nodes[0] becomes Left and
            /// nodes[1] Right.
            /// </summary>
            public static AbsYxExpression EqualMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new EqualsCompareExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression GreaterThanMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new GreaterThanCompareExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression GreaterThanOrEqualsMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new GreaterThanOrEqualsCompareExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression LessThanMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new LessThanCompareExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression LessThanOrEqualsMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new LessThanOrEqualsCompareExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression AndMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new AndExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            public static AbsYxExpression OrMethod(List<AbsYxExpression> nodes)
            {
                AbsYxExpression node = new OrExpressionNode();

                node.AddNode(nodes[0]);

                node.AddNode(nodes[1]);

                return node;
            }

            /// <summary>
            /// Evaluates both operands once, while parsing, to pick the node type: any float result
            /// gives a FloatAddExpressionNode, otherwise any int gives an IntAddExpressionNode, so
            /// 2+3 becomes an int node. Other result types, or a left operand that is not an
            /// AbsResultNode&lt;IComparable&gt;, yield null, which is then pushed as the result.
            /// </summary>
            public static AbsYxExpression AddMethod(List<AbsYxExpression> nodes)
            {
                if (nodes[0] is AbsResultNode<IComparable>)
                {
                    var left = (nodes[0] as AbsResultNode<IComparable>).Result();
                    var right = (nodes[1] as AbsResultNode<IComparable>).Result();

                    if (left is float || right is float)
                    {
                        AbsYxExpression node = new FloatAddExpressionNode();

                        node.AddNode(nodes[0]);

                        node.AddNode(nodes[1]);

                        return node;
                    }
                    else if (left is int || right is int)
                    {
                        AbsYxExpression node = new IntAddExpressionNode();

                        node.AddNode(nodes[0]);

                        node.AddNode(nodes[1]);

                        return node;
                    }
                }

                return null;
            }

            /// <summary>
            /// Chooses by the left operand's declared result type, not its value:
            /// AbsResultNode&lt;int&gt; gives an int node, AbsResultNode&lt;float&gt; a float node,
            /// anything else null; multiplication and division below follow the same rule.
            /// </summary>
            public static AbsYxExpression SubMethod(List<AbsYxExpression> nodes)
            {
                if (nodes[0] is AbsResultNode<int>)
                {
                    AbsYxExpression node = new IntSubExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }
                else if (nodes[0] is AbsResultNode<float>)
                {
                    AbsYxExpression node = new FloatSubExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }

                return null;
            }

            public static AbsYxExpression MulMethod(List<AbsYxExpression> nodes)
            {
                if (nodes[0] is AbsResultNode<int>)
                {
                    AbsYxExpression node = new IntMulExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }
                else if (nodes[0] is AbsResultNode<float>)
                {
                    AbsYxExpression node = new FloatMulExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }

                return null;
            }

            public static AbsYxExpression DivMethod(List<AbsYxExpression> nodes)
            {
                if (nodes[0] is AbsResultNode<int>)
                {
                    AbsYxExpression node = new IntDivExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }
                else if (nodes[0] is AbsResultNode<float>)
                {
                    AbsYxExpression node = new FloatDivExpressionNode();

                    node.AddNode(nodes[0]);

                    node.AddNode(nodes[1]);

                    return node;
                }

                return null;
            }

            #endregion
        }

    }
}
