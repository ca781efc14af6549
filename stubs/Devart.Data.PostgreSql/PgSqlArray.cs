// Stand-in for Devart dotConnect for PostgreSQL (PgSqlArray), which is not served. Holds the
// elements in row order; ToString and Parse use PostgreSQL's array text ("{1,2,3}").
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Devart.Data.PostgreSql
{
    public class PgSqlArray
    {
        private readonly object[] values;
        private readonly int[] lengths;

        public PgSqlArray(Array values, PgSqlType elementType, int rank, int[] lengths)
        {
            this.values = values.Cast<object>().ToArray();
            this.lengths = lengths ?? new[] { this.values.Length };
            ElementType = elementType;
            Rank = rank;
        }

        public PgSqlType ElementType { get; }

        public int Rank { get; }

        /// <summary>The number of elements in all dimensions.</summary>
        public int Length => values.Length;

        /// <summary>Indices start at 1 in each dimension, as in PostgreSQL.</summary>
        public object this[int[] indices]
        {
            get
            {
                int index = 0;
                for (int i = 0; i < indices.Length; i++)
                {
                    index = index * lengths[i] + indices[i] - 1;
                }
                return values[index];
            }
        }

        public override string ToString() => PgSqlText.FormatArray(values, lengths);

        public static PgSqlArray Parse(string text, PgSqlType elementType)
        {
            var items = new List<object>();
            var lengths = new List<int>();
            int position = 0;
            text = (text ?? "").Trim();
            if (text.StartsWith("{"))
            {
                ParseLevel(text, ref position, 0, items, lengths, elementType);
            }
            else
            {
                // Text that does not start with "{" gives an empty array, so PostgreSQL's form
                // with explicit bounds, such as "[0:1]={1,2}", is not read here.
                lengths.Add(0);
            }
            return new PgSqlArray(items.ToArray(), elementType, lengths.Count, lengths.ToArray());
        }

        private static void ParseLevel(string text, ref int position, int depth, List<object> items, List<int> lengths, PgSqlType elementType)
        {
            position++;
            if (lengths.Count <= depth)
            {
                lengths.Add(0);
            }
            int count = 0;
            while (position < text.Length && text[position] != '}')
            {
                if (text[position] == '{')
                {
                    ParseLevel(text, ref position, depth + 1, items, lengths, elementType);
                }
                else if (text[position] == '"')
                {
                    var element = new StringBuilder();
                    for (position++; position < text.Length && text[position] != '"'; position++)
                    {
                        if (text[position] == '\\')
                        {
                            position++;
                        }
                        element.Append(text[position]);
                    }
                    position++;
                    items.Add(ToElement(element.ToString(), elementType));
                }
                else
                {
                    int end = position;
                    while (end < text.Length && text[end] != ',' && text[end] != '}')
                    {
                        end++;
                    }
                    string element = text.Substring(position, end - position).Trim();
                    position = end;
                    items.Add(element.Equals("NULL", StringComparison.OrdinalIgnoreCase) ? null : ToElement(element, elementType));
                }
                count++;
                if (position < text.Length && text[position] == ',')
                {
                    position++;
                }
            }
            position++;
            lengths[depth] = count;
        }

        private static object ToElement(string text, PgSqlType elementType)
        {
            switch (elementType)
            {
                case PgSqlType.Int:
                case PgSqlType.Integer: return int.Parse(text, CultureInfo.InvariantCulture);
                case PgSqlType.Numeric: return decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
                case PgSqlType.Boolean: return text == "t" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
                case PgSqlType.TimeStamp:
                case PgSqlType.TimeStampTZ: return DateTime.Parse(text, CultureInfo.InvariantCulture);
                // Element types other than the cases above come back as the raw text string, where
                // dotConnect gives typed values.
                default: return text;
            }
        }
    }

    /// <summary>Writes values in PostgreSQL's text form, the form the server reads from unknown-typed parameters.</summary>
    internal static class PgSqlText
    {
        internal static string Format(object value)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            if (value is Array array && !(value is byte[]))
            {
                return FormatArray(array.Cast<object>().ToArray(), Enumerable.Range(0, array.Rank).Select(array.GetLength).ToArray());
            }
            return Scalar(value, false);
        }

        internal static string FormatArray(IList values, int[] lengths)
        {
            var text = new StringBuilder();
            int index = 0;
            AppendLevel(text, values, lengths, 0, ref index);
            return text.ToString();
        }

        private static void AppendLevel(StringBuilder text, IList values, int[] lengths, int depth, ref int index)
        {
            text.Append('{');
            for (int i = 0; i < lengths[depth]; i++)
            {
                if (i > 0)
                {
                    text.Append(',');
                }
                if (depth + 1 < lengths.Length)
                {
                    AppendLevel(text, values, lengths, depth + 1, ref index);
                }
                else
                {
                    text.Append(Element(values[index++]));
                }
            }
            text.Append('}');
        }

        private static string Element(object value)
        {
            if (value == null || value is DBNull)
            {
                return "NULL";
            }
            string text = Scalar(value, true);
            bool quote = text.Length == 0 || text.Equals("NULL", StringComparison.OrdinalIgnoreCase)
                || text.Any(c => c == '{' || c == '}' || c == ',' || c == '"' || c == '\\' || char.IsWhiteSpace(c));
            return quote ? "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"" : text;
        }

        private static string Scalar(object value, bool inArray)
        {
            switch (value)
            {
                case string text: return text;
                case PgSqlArray array: return array.ToString();
                case bool flag: return inArray ? (flag ? "t" : "f") : (flag ? "true" : "false");
                case DateTime date: return date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFF", CultureInfo.InvariantCulture);
                case DateTimeOffset date: return date.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFzzz", CultureInfo.InvariantCulture);
                case TimeSpan time: return time.ToString("c", CultureInfo.InvariantCulture);
                case byte[] bytes: return "\\x" + BitConverter.ToString(bytes).Replace("-", "");
                case Enum item: return Convert.ToInt64(item).ToString(CultureInfo.InvariantCulture);
                case double number: return number.ToString("R", CultureInfo.InvariantCulture);
                case float number: return number.ToString("R", CultureInfo.InvariantCulture);
                case IFormattable formattable: return formattable.ToString(null, CultureInfo.InvariantCulture);
                default: return value.ToString();
            }
        }
    }
}
