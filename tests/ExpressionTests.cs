/*
 * Parses condition strings into expression trees through a small subclass, evaluates them and
 * checks what they yield. The subclass resolves each leaf word from a dictionary, as an integer,
 * or as its own text. Eval builds a fresh parser for every call, so no parsed tree is shared
 * between assertions. Kills supplies a variable kill count and two fixed values. The tests cover
 * comparison operators, operator precedence, the logical operators with grouping, subtraction, and
 * the exception type each malformed input raises.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using jalriNor.Cs.Expressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The condition parser behind mission triggers and achievements (AbsBoolExpression), fed from a
    /// dictionary the way GameContextBoolExpression feeds it from GameContext.
    /// </summary>
    public class ExpressionTests
    {
        /// <summary>Known names read their value; integers and quoted text are constants; any other
        /// bare word stands for its own text (as a tag name such as Target does).</summary>
        class Condition : AbsBoolExpression
        {
            /// <summary>
            /// This is the lookup table for every leaf word. It must be assigned before Parse runs,
            /// because DefaultValueNode reads it.
            /// </summary>
            readonly Dictionary<string, object> vars;

            public Condition(string text, Dictionary<string, object> vars) : base(text)
            {
                this.vars = vars;
                // Parsing runs only after vars is set, so any leaf that DefaultValueNode resolves
                // while parsing finds the table instead of null.
                Parse();
            }

            /// <summary>
            /// Leaves are resolved in a fixed order: dictionary, then integer, then text. With
            /// Kills, "TMP_TAG" becomes "Target". The bare word "Target" is neither a key nor a
            /// number, so it becomes the string "Target". A key spelled like a number would shadow
            /// the integer.
            /// </summary>
            public override Expression DefaultValueNode(string str)
            {
                object value;
                int i;
                if (vars.TryGetValue(str, out value))
                    return Expression.Constant(value);
                if (int.TryParse(str, out i))
                    return Expression.Constant(i);
                // Trim strips every leading and trailing double quote, so "\"Hostage\"" and
                // Hostage both yield Hostage.
                return Expression.Constant(str.Trim('"'));
            }
        }

        static bool Eval(string text, Dictionary<string, object> vars = null)
        {
            // A null table is replaced by an empty one, so TryGetValue never runs on null.
            return new Condition(text, vars ?? new Dictionary<string, object>()).Value();
        }

        static Dictionary<string, object> Kills(int kills)
        {
            return new Dictionary<string, object> { { "og_kill_target_count", kills }, { "og_time_used", 1 }, { "TMP_TAG", "Target" } };
        }

        [Fact]
        public void ComparisonsReadTheCounterOnTheLeft()
        {
            // Each row checks kill counts 1, 2 and 3 against one operator. For >=2 they give
            // false, true, true.
            Assert.Equal(new[] { false, true, true }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count>=2", Kills(k))));
            Assert.Equal(new[] { false, false, true }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count > 2", Kills(k))));
            Assert.Equal(new[] { true, true, false }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count<=2", Kills(k))));
            Assert.Equal(new[] { true, false, false }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count<2", Kills(k))));
            Assert.Equal(new[] { false, true, false }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count==2", Kills(k))));
            Assert.Equal(new[] { true, false, true }, new[] { 1, 2, 3 }.Select(k => Eval("og_kill_target_count!=2", Kills(k))));
            Assert.True(Eval("og_time_used>=-1", Kills(0)));
            // Both sides resolve to the same text, "Target": one from the dictionary and one as a
            // bare word.
            Assert.True(Eval("TMP_TAG==Target", Kills(0)));
            Assert.False(Eval("TMP_TAG==\"Hostage\"", Kills(0)));
        }

        [Fact]
        public void ArithmeticBindsTighterThanComparisonAndMultiplicationTighterThanAddition()
        {
            // 14 shows that multiplication is applied first (2+12). Without that precedence the
            // result would be 20, which is exactly what the parenthesised line below expects.
            Assert.True(Eval("2+3*4==14"));
            Assert.True(Eval("(2+3)*4==20"));
            // 3*2+1 is 7, which passes >=7. With 2 kills the value is 5, which fails.
            Assert.True(Eval("og_kill_target_count*2+1>=7", Kills(3)));
            Assert.False(Eval("og_kill_target_count*2+1>=7", Kills(2)));
            // Division groups left to right: (8/2)/2 is 2, whereas 8/(2/2) would be 8.
            Assert.True(Eval("8/2/2==2"));
        }

        [Fact]
        public void AndOrCombineComparisonsAndParenthesesGroupThem()
        {
            Assert.True(Eval("og_kill_target_count>=2&&TMP_TAG==Target", Kills(2)));
            Assert.False(Eval("og_kill_target_count>=2&&TMP_TAG==Hostage", Kills(2)));
            Assert.True(Eval("og_kill_target_count>=5||TMP_TAG==Target", Kills(2)));
            Assert.False(Eval("og_kill_target_count>=5||TMP_TAG==Hostage", Kills(2)));
            // With 2 kills and og_time_used at 1, the group is true but the second term is false.
            // Moving the parentheses in the next line turns the result true.
            Assert.False(Eval("(og_kill_target_count>=1||og_time_used>5)&&og_time_used>5", Kills(2)));
            Assert.True(Eval("og_kill_target_count>=1||(og_time_used>5&&og_time_used>5)", Kills(2)));
        }

        [Fact]
        public void SubtractionBetweenTwoOperandsSubtracts()
        {
            Assert.True(Eval("5-2==3"));
            Assert.True(Eval("og_kill_target_count-1>=2", Kills(3)));
        }

        [Fact]
        public void MalformedConditionsThrowWhileParsing()
        {
            // Each malformed input is expected to throw a specific type while parsing. A single
            // '=' throws InvalidCastException, a trailing ';' throws ArgumentException, and a
            // missing right operand throws InvalidOperationException.
            Assert.Throws<InvalidCastException>(() => Eval("og_kill_target_count=2", Kills(2)));
            Assert.Throws<ArgumentException>(() => Eval("og_kill_target_count>=2;", Kills(2)));
            Assert.Throws<InvalidOperationException>(() => Eval("og_kill_target_count>=", Kills(2)));
        }
    }
}
