// Stand-in for MiniJSON's MiniJsonExtensions: a small JSON reader (to Hashtable/ArrayList) and writer.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace MiniJSON
{
    public static class MiniJsonExtensions
    {
        // Reads a JSON object: objects become Hashtable, arrays ArrayList, numbers double, strings
        // string, true/false bool, null null. Text that is not one valid JSON object gives null.
        public static Hashtable hashtableFromJson(this string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                int index = 0;
                object value = ParseValue(json, ref index);
                SkipSpace(json, ref index);
                return index == json.Length ? value as Hashtable : null;
            }
            catch (FormatException)
            {
                return null;
            }
        }

        // Writes the pairs as one JSON object of strings.
        public static string toJson(this Dictionary<string, string> obj)
        {
            StringBuilder builder = new StringBuilder("{");
            foreach (KeyValuePair<string, string> pair in obj)
            {
                if (builder.Length > 1)
                {
                    builder.Append(',');
                }
                WriteString(builder, pair.Key);
                builder.Append(':');
                if (pair.Value == null)
                {
                    builder.Append("null");
                }
                else
                {
                    WriteString(builder, pair.Value);
                }
            }
            return builder.Append('}').ToString();
        }

        private static void WriteString(StringBuilder builder, string text)
        {
            builder.Append('"');
            foreach (char c in text)
            {
                switch (c)
                {
                    case '"': builder.Append("\\\""); break;
                    case '\\': builder.Append("\\\\"); break;
                    case '\b': builder.Append("\\b"); break;
                    case '\f': builder.Append("\\f"); break;
                    case '\n': builder.Append("\\n"); break;
                    case '\r': builder.Append("\\r"); break;
                    case '\t': builder.Append("\\t"); break;
                    default:
                        if (c < ' ')
                        {
                            builder.Append("\\u").Append(((int)c).ToString("x4"));
                        }
                        else
                        {
                            builder.Append(c);
                        }
                        break;
                }
            }
            builder.Append('"');
        }

        // The character at index, or '\0' past the end ('\0' is valid nowhere in JSON text).
        private static char Peek(string json, int index)
        {
            return index < json.Length ? json[index] : '\0';
        }

        private static void SkipSpace(string json, ref int index)
        {
            while (index < json.Length && (json[index] == ' ' || json[index] == '\t' || json[index] == '\n' || json[index] == '\r'))
            {
                index++;
            }
        }

        private static object ParseValue(string json, ref int index)
        {
            SkipSpace(json, ref index);
            char c = Peek(json, index);
            switch (c)
            {
                case '{': return ParseObject(json, ref index);
                case '[': return ParseArray(json, ref index);
                case '"': return ParseString(json, ref index);
                case 't': return ParseWord(json, ref index, "true", true);
                case 'f': return ParseWord(json, ref index, "false", false);
                case 'n': return ParseWord(json, ref index, "null", null);
            }
            if (c == '-' || (c >= '0' && c <= '9'))
            {
                return ParseNumber(json, ref index);
            }
            throw new FormatException("unexpected character at " + index);
        }

        private static Hashtable ParseObject(string json, ref int index)
        {
            Hashtable table = new Hashtable();
            index++;
            SkipSpace(json, ref index);
            if (Peek(json, index) == '}')
            {
                index++;
                return table;
            }
            while (true)
            {
                SkipSpace(json, ref index);
                if (Peek(json, index) != '"')
                {
                    throw new FormatException("expected a key at " + index);
                }
                string key = ParseString(json, ref index);
                SkipSpace(json, ref index);
                if (Peek(json, index) != ':')
                {
                    throw new FormatException("expected ':' at " + index);
                }
                index++;
                table[key] = ParseValue(json, ref index);
                SkipSpace(json, ref index);
                char c = Peek(json, index++);
                if (c == '}')
                {
                    return table;
                }
                if (c != ',')
                {
                    throw new FormatException("expected ',' or '}' at " + (index - 1));
                }
            }
        }

        private static ArrayList ParseArray(string json, ref int index)
        {
            ArrayList list = new ArrayList();
            index++;
            SkipSpace(json, ref index);
            if (Peek(json, index) == ']')
            {
                index++;
                return list;
            }
            while (true)
            {
                list.Add(ParseValue(json, ref index));
                SkipSpace(json, ref index);
                char c = Peek(json, index++);
                if (c == ']')
                {
                    return list;
                }
                if (c != ',')
                {
                    throw new FormatException("expected ',' or ']' at " + (index - 1));
                }
            }
        }

        private static string ParseString(string json, ref int index)
        {
            StringBuilder builder = new StringBuilder();
            index++;
            while (true)
            {
                char c = Peek(json, index++);
                if (c == '"')
                {
                    return builder.ToString();
                }
                if (c < ' ')
                {
                    throw new FormatException("unterminated string or control character at " + (index - 1));
                }
                if (c != '\\')
                {
                    builder.Append(c);
                    continue;
                }
                char escape = Peek(json, index++);
                switch (escape)
                {
                    case '"': builder.Append('"'); break;
                    case '\\': builder.Append('\\'); break;
                    case '/': builder.Append('/'); break;
                    case 'b': builder.Append('\b'); break;
                    case 'f': builder.Append('\f'); break;
                    case 'n': builder.Append('\n'); break;
                    case 'r': builder.Append('\r'); break;
                    case 't': builder.Append('\t'); break;
                    case 'u':
                        int code;
                        if (index + 4 > json.Length || !int.TryParse(json.Substring(index, 4), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out code))
                        {
                            throw new FormatException("bad \\u escape at " + index);
                        }
                        builder.Append((char)code);
                        index += 4;
                        break;
                    default:
                        throw new FormatException("bad escape at " + (index - 1));
                }
            }
        }

        private static object ParseWord(string json, ref int index, string word, object value)
        {
            if (string.CompareOrdinal(json, index, word, 0, word.Length) != 0)
            {
                throw new FormatException("unknown word at " + index);
            }
            index += word.Length;
            return value;
        }

        // -? (0 | [1-9][0-9]*) (. [0-9]+)? ([eE] [+-]? [0-9]+)?
        private static double ParseNumber(string json, ref int index)
        {
            int start = index;
            if (Peek(json, index) == '-')
            {
                index++;
            }
            if (Peek(json, index) == '0')
            {
                index++;
            }
            else
            {
                SkipDigits(json, ref index);
            }
            if (Peek(json, index) == '.')
            {
                index++;
                SkipDigits(json, ref index);
            }
            char c = Peek(json, index);
            if (c == 'e' || c == 'E')
            {
                index++;
                c = Peek(json, index);
                if (c == '+' || c == '-')
                {
                    index++;
                }
                SkipDigits(json, ref index);
            }
            return double.Parse(json.Substring(start, index - start), NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        // Skips one or more digits.
        private static void SkipDigits(string json, ref int index)
        {
            int start = index;
            while (Peek(json, index) >= '0' && Peek(json, index) <= '9')
            {
                index++;
            }
            if (index == start)
            {
                throw new FormatException("expected a digit at " + index);
            }
        }
    }
}
