// Stand-in for UnityEngine.JsonUtility: plain C# replacement, not Unity's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// A small reflective JSON writer and reader with Unity's serialization rules: public fields
    /// and [SerializeField] fields (not static, readonly or [NonSerialized]) of primitives,
    /// strings, enums (as numbers), arrays and List&lt;T&gt; of those (not nested), nested
    /// [Serializable] classes and structs (depth at most 10), and engine structs as objects of
    /// their fields (Vector2/3/4, Quaternion, Color, Color32; Rect as x/y/width/height). Properties
    /// and dictionaries are not serialized; null strings are written "", null lists [], null
    /// nested classes as objects of default values. Engine objects are written as
    /// {"instanceID":n} and are left untouched when read back.
    /// </summary>
    public static class JsonUtility
    {
        const int MaxDepth = 10;
        static readonly Dictionary<Type, FieldInfo[]> sFields = new Dictionary<Type, FieldInfo[]>();

        public static string ToJson(object obj) { return ToJson(obj, false); }

        /// <summary>The JSON of the object's serialized fields; "" for null, "{}" for a non-object.</summary>
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null)
                return "";
            Type type = obj.GetType();
            if (IsScalar(type) || type.IsArray || IsList(type))
                return "{}";
            StringBuilder sb = new StringBuilder();
            Emit(sb, ObjectTree(obj, type, 0), prettyPrint, 0);
            return sb.ToString();
        }

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

        /// <summary>A new object of the type with the fields the JSON names; the rest keep their initial values.</summary>
        public static object FromJson(string json, Type type)
        {
            if (type == null)
                throw new ArgumentNullException("type");
            if (typeof(Object).IsAssignableFrom(type))
                throw new ArgumentException("Cannot deserialize JSON to new instances of type '" + type.Name + ".'");
            if (json == null || json.Trim().Length == 0)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            Dictionary<string, object> map = ParseObject(json);
            object target = NewInstance(type);
            if (target == null)
                throw new ArgumentException("Cannot create an instance of type '" + type.Name + "'");
            ReadObject(map, target, type, 0);
            return target;
        }

        /// <summary>Sets the fields the JSON names on an existing object (scripts and ScriptableObjects too).</summary>
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            if (objectToOverwrite == null)
                throw new ArgumentNullException("objectToOverwrite");
            if (json == null || json.Trim().Length == 0)
                return;
            Dictionary<string, object> map = ParseObject(json);
            ReadObject(map, objectToOverwrite, objectToOverwrite.GetType(), 0);
        }

        // Which fields and types.

        static bool IsList(Type type) { return type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>); }

        static bool IsScalar(Type type)
        {
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal);
        }

        static Type ElementType(Type type) { return type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0]; }

        static bool IsJsonType(Type type)
        {
            if (!Cloner.IsSerializableType(type))
                return false;
            if (type.IsArray || IsList(type))
            {
                Type element = ElementType(type);
                return !element.IsArray && !IsList(element);
            }
            return true;
        }

        static bool IsEngineBase(Type t)
        {
            return t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour) || t == typeof(MonoBehaviour)
                || t == typeof(ScriptableObject) || t == typeof(ValueType) || t == typeof(object);
        }

        /// <summary>The serialized fields, base class first, in declaration order.</summary>
        static FieldInfo[] Fields(Type type)
        {
            lock (sFields)
            {
                FieldInfo[] fields;
                if (sFields.TryGetValue(type, out fields))
                    return fields;
                List<Type> chain = new List<Type>();
                for (Type t = type; t != null && !IsEngineBase(t); t = t.BaseType)
                    chain.Add(t);
                chain.Reverse();
                List<FieldInfo> found = new List<FieldInfo>();
                foreach (Type t in chain)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (Cloner.IsSerialized(f) && IsJsonType(f.FieldType))
                            found.Add(f);
                fields = found.ToArray();
                sFields[type] = fields;
                return fields;
            }
        }

        static object NewInstance(Type type)
        {
            if (type.IsValueType)
                return Activator.CreateInstance(type);
            if (type.IsAbstract || type.IsInterface)
                return null;
            if (type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
                return Activator.CreateInstance(type, true);
            return FormatterServices.GetUninitializedObject(type);
        }

        // Writing: values become a tree (Raw tokens, lists, member lists), then text.

        /// <summary>A finished JSON token.</summary>
        sealed class Raw
        {
            public readonly string Text;

            public Raw(string text) { Text = text; }
        }

        /// <summary>An object's members in writing order.</summary>
        sealed class Members : List<KeyValuePair<string, object>>
        {
            public void Add(string key, object value) { Add(new KeyValuePair<string, object>(key, value)); }
        }

        static Members ObjectTree(object obj, Type type, int depth)
        {
            Members members = new Members();
            foreach (FieldInfo f in Fields(type))
            {
                Type ft = f.FieldType;
                bool nestedClass = !ft.IsValueType && !IsScalar(ft) && !ft.IsArray && !IsList(ft) && !typeof(Object).IsAssignableFrom(ft);
                // A nested class field past ten levels is left out here with no message. Unity's
                // serializer also stops at ten levels, but it logs a depth-limit warning when it
                // does.
                if (nestedClass && depth >= MaxDepth)
                    continue;
                members.Add(f.Name, ValueTree(f.GetValue(obj), ft, depth + 1));
            }
            return members;
        }

        static object ValueTree(object value, Type type, int depth)
        {
            if (type == typeof(string))
                return new Raw(Quote((string)value ?? ""));
            if (type == typeof(bool))
                return new Raw((bool)value ? "true" : "false");
            if (type.IsEnum)
                return new Raw(Convert.ToString(Convert.ChangeType(value, Enum.GetUnderlyingType(type), CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
            if (type == typeof(float))
                return new Raw(FloatText(((float)value).ToString("R", CultureInfo.InvariantCulture)));
            if (type == typeof(double))
                return new Raw(FloatText(((double)value).ToString("R", CultureInfo.InvariantCulture)));
            if (type == typeof(char))
                return new Raw(((int)(char)value).ToString(CultureInfo.InvariantCulture));
            if (type.IsPrimitive || type == typeof(decimal))
                return new Raw(Convert.ToString(value, CultureInfo.InvariantCulture));
            if (typeof(Object).IsAssignableFrom(type))
            {
                Object o = value as Object;
                Members reference = new Members();
                reference.Add("instanceID", new Raw(o == null ? "0" : o.GetInstanceID().ToString(CultureInfo.InvariantCulture)));
                return reference;
            }
            if (type.IsArray || IsList(type))
            {
                List<object> items = new List<object>();
                IList list = value as IList;
                Type element = ElementType(type);
                if (list != null)
                    foreach (object item in list)
                        items.Add(ValueTree(item, element, depth));
                return items;
            }
            if (type == typeof(Rect))
            {
                Rect r = (Rect)value;
                Members m = new Members();
                m.Add("x", ValueTree(r.x, typeof(float), depth));
                m.Add("y", ValueTree(r.y, typeof(float), depth));
                m.Add("width", ValueTree(r.width, typeof(float), depth));
                m.Add("height", ValueTree(r.height, typeof(float), depth));
                return m;
            }
            if (type == typeof(Bounds))
            {
                Bounds b = (Bounds)value;
                Members m = new Members();
                m.Add("m_Center", ValueTree(b.center, typeof(Vector3), depth));
                m.Add("m_Extent", ValueTree(b.extents, typeof(Vector3), depth));
                return m;
            }
            if (type == typeof(LayerMask))
            {
                Members m = new Members();
                m.Add("m_Bits", new Raw(((LayerMask)value).value.ToString(CultureInfo.InvariantCulture)));
                return m;
            }
            return ObjectTree(value ?? NewInstance(type), type, depth);
        }

        /// <summary>Whole floats get ".0", as Unity writes them.</summary>
        static string FloatText(string text)
        {
            if (text.IndexOf('.') >= 0 || text.IndexOf('E') >= 0 || text.IndexOf('e') >= 0 || text.IndexOf('N') >= 0 || text.IndexOf('I') >= 0)
                return text;
            return text + ".0";
        }

        static string Quote(string s)
        {
            StringBuilder sb = new StringBuilder(s.Length + 2);
            sb.Append('"');
            foreach (char c in s)
            {
                switch (c)
                {
                    case '"': sb.Append("\\\""); break;
                    case '\\': sb.Append("\\\\"); break;
                    case '\n': sb.Append("\\n"); break;
                    case '\r': sb.Append("\\r"); break;
                    case '\t': sb.Append("\\t"); break;
                    case '\b': sb.Append("\\b"); break;
                    case '\f': sb.Append("\\f"); break;
                    default:
                        if (c < 0x20)
                            sb.Append("\\u").Append(((int)c).ToString("x4"));
                        else
                            sb.Append(c);
                        break;
                }
            }
            sb.Append('"');
            return sb.ToString();
        }

        static void Indent(StringBuilder sb, int level) { sb.Append(' ', 4 * level); }

        static void Emit(StringBuilder sb, object tree, bool pretty, int level)
        {
            Raw raw = tree as Raw;
            if (raw != null)
            {
                sb.Append(raw.Text);
                return;
            }
            Members members = tree as Members;
            if (members != null)
            {
                if (members.Count == 0)
                {
                    sb.Append("{}");
                    return;
                }
                sb.Append('{');
                for (int i = 0; i < members.Count; i++)
                {
                    if (i > 0)
                        sb.Append(',');
                    if (pretty)
                    {
                        sb.Append('\n');
                        Indent(sb, level + 1);
                    }
                    sb.Append(Quote(members[i].Key)).Append(pretty ? ": " : ":");
                    Emit(sb, members[i].Value, pretty, level + 1);
                }
                if (pretty)
                {
                    sb.Append('\n');
                    Indent(sb, level);
                }
                sb.Append('}');
                return;
            }
            List<object> items = (List<object>)tree;
            if (items.Count == 0)
            {
                sb.Append("[]");
                return;
            }
            sb.Append('[');
            for (int i = 0; i < items.Count; i++)
            {
                if (i > 0)
                    sb.Append(',');
                if (pretty)
                {
                    sb.Append('\n');
                    Indent(sb, level + 1);
                }
                Emit(sb, items[i], pretty, level + 1);
            }
            if (pretty)
            {
                sb.Append('\n');
                Indent(sb, level);
            }
            sb.Append(']');
        }

        // Reading: text becomes a tree (maps, lists, strings, numbers, bools, null), then fields.

        /// <summary>A number token, kept as text until its field's type is known.</summary>
        sealed class Number
        {
            public readonly string Text;

            public Number(string text) { Text = text; }
        }

        static void ReadObject(Dictionary<string, object> map, object target, Type type, int depth)
        {
            foreach (FieldInfo f in Fields(type))
            {
                object value;
                if (!map.TryGetValue(f.Name, out value))
                    continue;
                object converted;
                if (TryConvert(value, f.FieldType, f.GetValue(target), depth + 1, out converted))
                    f.SetValue(target, converted);
            }
        }

        /// <summary>The JSON value as the type; false (field left as it is) when it does not fit.</summary>
        static bool TryConvert(object value, Type type, object current, int depth, out object result)
        {
            result = null;
            if (value == null)
                return false;
            Number number = value as Number;
            string text = value as string;
            if (type == typeof(string))
            {
                result = text ?? (number != null ? number.Text : null);
                return result != null;
            }
            if (type == typeof(bool))
            {
                if (!(value is bool))
                    return false;
                result = value;
                return true;
            }
            if (type.IsEnum)
            {
                if (number != null)
                {
                    object raw;
                    if (!TryNumber(number.Text, Enum.GetUnderlyingType(type), out raw))
                        return false;
                    result = Enum.ToObject(type, raw);
                    return true;
                }
                // Reading an enum from its member name, case-insensitively, is extra in this stub;
                // Unity's JsonUtility reads enums only as numbers.
                if (text != null)
                {
                    try
                    {
                        result = Enum.Parse(type, text, true);
                        return true;
                    }
                    catch (ArgumentException)
                    {
                        return false;
                    }
                }
                return false;
            }
            if (type == typeof(char))
            {
                object code;
                if (number == null || !TryNumber(number.Text, typeof(ushort), out code))
                    return false;
                result = (char)(ushort)code;
                return true;
            }
            if (type.IsPrimitive || type == typeof(decimal))
                return number != null && TryNumber(number.Text, type, out result);
            if (typeof(Object).IsAssignableFrom(type))
                return false;
            if (type.IsArray || IsList(type))
            {
                List<object> items = value as List<object>;
                if (items == null)
                    return false;
                Type element = ElementType(type);
                IList list = type.IsArray ? (IList)Array.CreateInstance(element, items.Count) : (IList)Activator.CreateInstance(type);
                for (int i = 0; i < items.Count; i++)
                {
                    object item;
                    if (!TryConvert(items[i], element, null, depth, out item))
                        item = element.IsValueType ? Activator.CreateInstance(element) : (element == typeof(string) ? "" : null);
                    if (type.IsArray)
                        list[i] = item;
                    else
                        list.Add(item);
                }
                result = list;
                return true;
            }
            Dictionary<string, object> map = value as Dictionary<string, object>;
            if (map == null)
                return false;
            if (type == typeof(Rect))
            {
                Rect r = current is Rect ? (Rect)current : new Rect();
                r.x = MapFloat(map, "x", r.x);
                r.y = MapFloat(map, "y", r.y);
                r.width = MapFloat(map, "width", r.width);
                r.height = MapFloat(map, "height", r.height);
                result = r;
                return true;
            }
            if (type == typeof(Bounds))
            {
                Bounds b = current is Bounds ? (Bounds)current : new Bounds();
                object part;
                if (map.TryGetValue("m_Center", out part) && TryConvert(part, typeof(Vector3), b.center, depth, out part))
                    b.center = (Vector3)part;
                if (map.TryGetValue("m_Extent", out part) && TryConvert(part, typeof(Vector3), b.extents, depth, out part))
                    b.extents = (Vector3)part;
                result = b;
                return true;
            }
            if (type == typeof(LayerMask))
            {
                object bits;
                if (!map.TryGetValue("m_Bits", out bits) || !(bits is Number) || !TryNumber(((Number)bits).Text, typeof(int), out bits))
                    return false;
                result = (LayerMask)(int)bits;
                return true;
            }
            if (depth > MaxDepth + 1)
                return false;
            object target = current ?? NewInstance(type);
            if (target == null)
                return false;
            ReadObject(map, target, type, depth);
            result = target;
            return true;
        }

        static float MapFloat(Dictionary<string, object> map, string key, float fallback)
        {
            object v;
            if (map.TryGetValue(key, out v) && v is Number && TryNumber(((Number)v).Text, typeof(float), out v))
                return (float)v;
            return fallback;
        }

        static bool TryNumber(string text, Type type, out object result)
        {
            result = null;
            CultureInfo inv = CultureInfo.InvariantCulture;
            try
            {
                if (type == typeof(float))
                    result = float.Parse(text, NumberStyles.Float, inv);
                else if (type == typeof(double))
                    result = double.Parse(text, NumberStyles.Float, inv);
                else if (type == typeof(decimal))
                    result = decimal.Parse(text, NumberStyles.Float, inv);
                else
                {
                    long l;
                    ulong u;
                    if (long.TryParse(text, NumberStyles.Integer, inv, out l))
                        result = Convert.ChangeType(l, type, inv);
                    else if (ulong.TryParse(text, NumberStyles.Integer, inv, out u))
                        result = Convert.ChangeType(u, type, inv);
                    else
                        result = Convert.ChangeType(Math.Truncate(double.Parse(text, NumberStyles.Float, inv)), type, inv);
                }
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }

        static Dictionary<string, object> ParseObject(string json)
        {
            Parser p = new Parser(json);
            p.SkipSpace();
            if (p.Peek() != '{')
                throw new ArgumentException("JSON must represent an object type.");
            object tree = p.Value();
            p.SkipSpace();
            if (!p.AtEnd)
                p.Fail("The document root must not be followed by other values.");
            return (Dictionary<string, object>)tree;
        }

        /// <summary>A recursive-descent JSON parser; also takes bare NaN and Infinity numbers.</summary>
        sealed class Parser
        {
            readonly string mText;
            int mPos;

            public Parser(string text) { mText = text; }

            public bool AtEnd { get { return mPos >= mText.Length; } }

            public char Peek() { return mPos < mText.Length ? mText[mPos] : '\0'; }

            public void Fail(string message)
            {
                throw new ArgumentException("JSON parse error: " + message + " (at character " + mPos + ")");
            }

            public void SkipSpace()
            {
                while (mPos < mText.Length && char.IsWhiteSpace(mText[mPos]))
                    mPos++;
            }

            void Expect(char c)
            {
                SkipSpace();
                if (Peek() != c)
                    Fail("expected '" + c + "'");
                mPos++;
            }

            bool Word(string word)
            {
                if (string.CompareOrdinal(mText, mPos, word, 0, word.Length) != 0)
                    return false;
                mPos += word.Length;
                return true;
            }

            public object Value()
            {
                SkipSpace();
                char c = Peek();
                if (c == '{')
                    return ObjectValue();
                if (c == '[')
                    return ArrayValue();
                if (c == '"')
                    return StringValue();
                if (Word("true"))
                    return true;
                if (Word("false"))
                    return false;
                if (Word("null"))
                    return null;
                if (Word("NaN"))
                    return new Number("NaN");
                if (Word("Infinity"))
                    return new Number("Infinity");
                if (Word("-Infinity"))
                    return new Number("-Infinity");
                if (c == '-' || (c >= '0' && c <= '9'))
                {
                    int start = mPos;
                    mPos++;
                    while (mPos < mText.Length && ("0123456789+-.eE".IndexOf(mText[mPos]) >= 0))
                        mPos++;
                    return new Number(mText.Substring(start, mPos - start));
                }
                if (AtEnd)
                    Fail("unexpected end of the document");
                Fail("invalid value");
                return null;
            }

            Dictionary<string, object> ObjectValue()
            {
                Expect('{');
                Dictionary<string, object> map = new Dictionary<string, object>();
                SkipSpace();
                if (Peek() == '}')
                {
                    mPos++;
                    return map;
                }
                while (true)
                {
                    SkipSpace();
                    if (Peek() != '"')
                        Fail("missing a name for an object member");
                    string key = StringValue();
                    Expect(':');
                    map[key] = Value();
                    SkipSpace();
                    char c = Peek();
                    mPos++;
                    if (c == '}')
                        return map;
                    if (c != ',')
                        Fail("missing a comma or '}' after an object member");
                }
            }

            List<object> ArrayValue()
            {
                Expect('[');
                List<object> items = new List<object>();
                SkipSpace();
                if (Peek() == ']')
                {
                    mPos++;
                    return items;
                }
                while (true)
                {
                    items.Add(Value());
                    SkipSpace();
                    char c = Peek();
                    mPos++;
                    if (c == ']')
                        return items;
                    if (c != ',')
                        Fail("missing a comma or ']' after an array element");
                }
            }

            string StringValue()
            {
                Expect('"');
                StringBuilder sb = new StringBuilder();
                while (true)
                {
                    if (AtEnd)
                        Fail("missing a closing quotation mark in string");
                    char c = mText[mPos++];
                    if (c == '"')
                        return sb.ToString();
                    if (c != '\\')
                    {
                        sb.Append(c);
                        continue;
                    }
                    if (AtEnd)
                        Fail("invalid escape");
                    char e = mText[mPos++];
                    switch (e)
                    {
                        case '"': sb.Append('"'); break;
                        case '\\': sb.Append('\\'); break;
                        case '/': sb.Append('/'); break;
                        case 'b': sb.Append('\b'); break;
                        case 'f': sb.Append('\f'); break;
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case 'u':
                            int code = 0;
                            if (mPos + 4 > mText.Length || !int.TryParse(mText.Substring(mPos, 4), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code))
                                Fail("incorrect hex digit after \\u escape");
                            sb.Append((char)code);
                            mPos += 4;
                            break;
                        default:
                            Fail("invalid escape character in string");
                            break;
                    }
                }
            }
        }
    }
}
