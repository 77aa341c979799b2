/*
 * Builds boolean conditions whose operands become System.Linq.Expressions nodes that read the
 * GameContext singleton. Literals become constants, Name[args].field calls a GameContext method by
 * reflection, and a bare identifier resolves through GameContext.GetMethodInfo and is recorded as
 * a watched key. Get caches one instance per condition string, and StartListening parses, stores
 * the callback and registers OnKeyChange with GameContext for every watched key. On a key change
 * OnKeyChange evaluates through Value(), which turns any exception into false, and runs every
 * stored callback only while the condition holds.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using jalriNor.Cs;
using jalriNor.Cs.Expressions;
using jalriNor.Utils;
using jalriNor.Devs;

public class GameContextBoolExpression : AbsBoolExpression
{
    /// <summary>
    /// Bare identifiers met while parsing; these are the keys registered with GameContext.
    /// </summary>
    public List<string> gameContextKeys = new List<string>();
    /// <summary>
    /// Appended in step with values by DefaultValueNode, one entry per operand, so index i of both
    /// lists describes the same operand.
    /// </summary>
    public List<Type> valueTypes = new List<Type>();
    public List<string> values = new List<string>();
    public List<Action<string, object[]>> onTriggers = new List<Action<string, object[]>>();

    public GameContextBoolExpression(string expressionStr) : base(expressionStr) { }

    /// <summary>
    /// Keyed by the raw string before spaces are removed, so "a&gt;1" and "a &gt; 1" get separate
    /// instances; entries are never removed here.
    /// </summary>
    private static Dictionary<string, GameContextBoolExpression> sExpDict = new Dictionary<string, GameContextBoolExpression>();

    public static GameContextBoolExpression Get(string expressionStr) {
        GameContextBoolExpression expression = null;
        if (!sExpDict.TryGetValue(expressionStr, out expression)) {
            expression = new GameContextBoolExpression(expressionStr);
            sExpDict[expressionStr] = expression;
        }

        // Parses only while the cached instance is unparsed; later Get calls return the same
        // instance.
        if (!expression.parsed) {
            expression.Parse();
        }

        return expression;
    }

    public override Expression DefaultValueNode(string str)
    {
        Expression node = null;

        // Every operand's text is recorded before its type is decided.
        values.Add(str);

        if (StringUtils.IsBool(str))
        {
            node = Expression.Constant(Convert.ToBoolean(str), typeof(bool));
            valueTypes.Add(typeof(bool));
        }
        else if (StringUtils.ContainsLetter(str))
        {
            //检查是否是方法
            if (str.Contains("[") && str.Contains("]"))
            {
                //获取方法名
                string methodName = str.Substring(0, str.IndexOf("["));

                //获取参数列表
                string paramStr = str.Substring(str.IndexOf("[") + 1, str.IndexOf("]") - str.IndexOf("[") - 1);

                // Text after the first '.' following ']' is read as a field on the call result: Foo[3,"x"].bar
                // calls Foo(3, "x") and then reads its field bar.
                string fieldStr = string.Empty;
                int fieldDot = str.IndexOf(".", str.IndexOf("]"));
                if (fieldDot >= 0) {
                    fieldStr = str.Substring(fieldDot + 1);
                }
                var paramStrs = paramStr.Split(',');

                Logger.D("methodName:" + methodName);
                Logger.D("paramStr:" + paramStr);

                //创建一个表达式，调用GameContext的特殊方法
                var constant = Expression.Constant(Singleton<GameContext>.Instance);

                //获取方法
                var methodInfo = typeof(GameContext).GetMethod(methodName);

                // Arguments are typed by their text: quoted text becomes a string with the quotes
                // trimmed, integer text an int, and anything else is parsed as a float, where
                // non-numeric text throws FormatException. An empty bracket pair calls the method
                // with no arguments.
                if (paramStr.Length > 0 && paramStrs[0].Length > 0)
                {
                    //生成方法参数的表达式
                    Expression[] ps = new Expression[paramStrs.Length];
                    for (int i = 0; i < paramStrs.Length; i++)
                    {
                        string p = paramStrs[i];
                        if (p.Contains("\"")) {
                            ps[i] = Expression.Constant(p.Trim(new[] { '"' }));
                        }
                        else if (StringUtils.IsInteger(p))
                        {
                            ps[i] = Expression.Constant(Convert.ToInt32(p), typeof(int));
                        }
                        else
                        {
                            ps[i] = Expression.Constant(Convert.ToSingle(p), typeof(float));
                        }
                    }

                    // GetMethod finds a public method by exact name; when none exists it returns
                    // null and Expression.Call throws ArgumentNullException.
                    node = Expression.Call(constant, methodInfo, ps);
                }
                else
                {
                    //直接调用
                    node = Expression.Call(constant, methodInfo);
                }

                if (!string.IsNullOrEmpty(fieldStr)) {
                    node = Expression.Field(node, fieldStr);
                }

                // Recorded as string in valueTypes whatever the method returns.
                valueTypes.Add(typeof(string));
            }
            else if (str.Contains("\""))
            {
                // Quotes at either end are trimmed; spaces inside were already removed by the
                // constructor.
                node = Expression.Constant(str.Trim(new[] { '"' }), typeof(string));
                valueTypes.Add(typeof(string));
            }
            else
            {
                //创建一个表达式，调用GameContext的特殊方法
                var constant = Expression.Constant(Singleton<GameContext>.Instance);

                //获取方法
                var methodInfo = Singleton<GameContext>.Instance.GetMethodInfo(str);
              
                // When GameContext knows the name, a method that takes parameters receives the
                // identifier text itself as its argument; otherwise node stays null, but the key
                // is still recorded below.
                if (methodInfo != null) {
                    //条件观察器 参数暂不支持嵌套，
                    if (methodInfo.GetParameters().Length > 0)
                    {
                        var constantExp = Expression.Constant(str);
                        node = Expression.Call(constant, methodInfo, new Expression[] { constantExp });
                    }
                    else
                    {
                        node = Expression.Call(constant, methodInfo);
                    }
                }

                //GameContext观察键值，需要监听变量发生变化  暂不支持嵌套情况
                gameContextKeys.Add(str);
                valueTypes.Add(typeof(string));
            }
        }
        //int & float
        else if (StringUtils.IsInteger(str))
        {
            // Text with no letters: integer text becomes an int constant, anything else a float
            // via Convert.ToSingle, which throws FormatException on text such as "1.2.3".
            node = Expression.Constant(Convert.ToInt32(str), typeof(int));
            valueTypes.Add(typeof(int));
        }
        else
        {
            node = Expression.Constant(Convert.ToSingle(str), typeof(float));
            valueTypes.Add(typeof(float));
        }

        return node;
    }

    public virtual void StartListening(Action<string, object[]> onTrigger) {
        // Reparses first, so gameContextKeys is filled before the keys are registered.
        Parse();

        if (this.onTriggers != null) {
            this.onTriggers.Add(onTrigger);
        }

        // Every watched key notifies the same OnKeyChange, which serves all stored callbacks.
        for (int i = 0; i < gameContextKeys.Count; i++) {
            Singleton<GameContext>.Instance.RegisterKeyListener(gameContextKeys[i], OnKeyChange);
        }
    }

    public virtual void StopListening(Action<string, object[]> onTrigger) {
        if (this.onTriggers != null) {
            this.onTriggers.Remove(onTrigger);
        }

        // Unregisters OnKeyChange for every key regardless of how many callbacks remain in
        // onTriggers.
        for (int i = 0; i < gameContextKeys.Count; i++) {
            Singleton<GameContext>.Instance.UnregisterKeyListener(gameContextKeys[i], OnKeyChange);
        }
    }

    /// <summary>
    /// Drops all callbacks but leaves the key registrations in GameContext, so later key changes
    /// still evaluate the condition.
    /// </summary>
    public void ClearListeners() {
        if (this.onTriggers != null) {
            this.onTriggers.Clear();
        }
    }

    public override bool Value()
    {
        try
        {
            // Any exception from evaluation, such as a failed cast or an integer division by zero,
            // yields false.
            return base.Value();
        }
        catch (Exception)
        {
            return false;
        }
    }

    protected virtual void OnKeyChange(string key, object[] messages) {
        // Nothing fires while the condition is false. Count is read on every pass, so a callback
        // added during this loop is also called, and null entries are skipped.
        if (Value() && this.onTriggers != null) {
            int index = 0;
            Action<string, object[]> onTrigger;
            while (index < this.onTriggers.Count) {
                onTrigger = this.onTriggers[index];

                if (onTrigger != null) {
                    onTrigger(key, messages);
                }

                index++;
            }
        }
    }
}
