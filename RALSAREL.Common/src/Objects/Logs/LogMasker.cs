/*
 * Masks personal data in free log text by running a fixed chain of regex replacements from
 * LogMaskingOptions. It first masks JSON string properties and XML leaf elements whose key names a
 * known category, then masks bare phone numbers, 11- and 10-digit runs and email addresses
 * anywhere in the text. MaskByCategory picks the rule for a category, and PartialMaskDigits,
 * MaskName and MaskEmail do the rewriting; KvkkSafeContractResolver reuses them too. Earlier
 * passes leave '*' inside the values they mask, which breaks the digit runs and email local parts
 * the later patterns need, so a value is not masked twice.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.Objects.Logs
{
    /// <summary>
    /// Identity and Phone are masked the same way, while Secret, Generic and any unlisted value
    /// become the fixed mask. GetCategoryFor never returns Generic.
    /// </summary>
    public enum MaskCategory
    {
        Identity = 1,
        Phone = 2,
        Name = 3,
        Email = 4,
        Secret = 5,
        Generic = 99,
    }

    public static class LogMasker
    {
        public static string Mask(string input)
        {
            return Mask(input, null);
        }

        /// <summary>
        /// Overload: <paramref name="skipPropertyNames"/> verilen alanlar JSON masking'den
        /// muaf tutulur. Case-insensitive match.
        /// </summary>
        public static string Mask(string input, params string[] skipPropertyNames)
        {
            if (string.IsNullOrEmpty(input)) return input;

            // Built once per call and only when names are given; null means nothing is exempt.
            var skip = (skipPropertyNames != null && skipPropertyNames.Length > 0)
                ? new HashSet<string>(skipPropertyNames, StringComparer.OrdinalIgnoreCase)
                : null;

            // A JSON hit is rebuilt as "key":"masked", so any whitespace around the colon is
            // dropped, while unmatched keys keep their exact original text. Only quoted string
            // values are matched here; a bare numeric value is left for the digit patterns below.
            string result = LogMaskingOptions.JsonPropertyPattern.Replace(input, delegate(Match m)
            {
                string key = m.Groups["key"].Value;
                if (skip != null && skip.Contains(key)) return m.Value;  // muaf: original korunur

                MaskCategory? cat = LogMaskingOptions.GetCategoryFor(key);
                if (cat == null) return m.Value;

                // The value is the raw text between the quotes, escape sequences included, and it
                // is masked as is.
                string val = m.Groups["val"].Value;
                string masked = MaskByCategory(cat.Value, val);
                return "\"" + key + "\":\"" + masked + "\"";
            });

            // Skip names apply only to the JSON pass; the XML tags and the free-text patterns
            // below ignore them.
            result = LogMaskingOptions.SoapXmlTagPattern.Replace(result, delegate(Match m) { return EvaluateSoapXmlTagMatch(m); });

            // Formatted phones are handled before the plain digit-run patterns, so a number like
            // "0532 123 45 67" is masked as one unit.
            result = LogMaskingOptions.FormattedPhone.Replace(result, delegate(Match m) { return EvaluateNumericMatch(m); });
            result = LogMaskingOptions.ElevenDigits.Replace(result, delegate(Match m) { return EvaluateNumericMatch(m); });
            result = LogMaskingOptions.TenDigits.Replace(result, delegate(Match m) { return EvaluateNumericMatch(m); });
            result = LogMaskingOptions.EmailPattern.Replace(result, delegate(Match m) { return EvaluateEmailMatch(m); });

            return result;
        }

        /// <summary>
        /// Strings go through the full Mask, while every other type, numbers included, is returned
        /// unchanged for the formatter to render.
        /// </summary>
        public static object MaskArg(object arg)
        {
            if (arg == null) return null;
            var s = arg as string;
            return s == null ? arg : Mask(s);
        }

        /// <summary>
        /// Examples: Phone "05321234567" gives "053******67", Name "Ali Veli" gives "A** V***", and
        /// any Secret value gives "***". Null or empty values come back unchanged.
        /// </summary>
        internal static string MaskByCategory(MaskCategory category, string value)
        {
            if (string.IsNullOrEmpty(value)) return value;
            switch (category)
            {
                case MaskCategory.Identity:
                case MaskCategory.Phone:
                    return PartialMaskDigits(value, LogMaskingOptions.NumericKeepStart, LogMaskingOptions.NumericKeepEnd);
                case MaskCategory.Name:
                    return MaskName(value);
                case MaskCategory.Email:
                    return MaskEmail(value);
                case MaskCategory.Generic:
                case MaskCategory.Secret:
                default:
                    return LogMaskingOptions.GenericMask;
            }
        }

        /// <summary>
        /// Keeps the first keepStart and last keepEnd digits, stars the rest and leaves non-digits
        /// in place. With 3 and 2, "0532 123 45 67" (11 digits) becomes "053* *** ** 67". When
        /// there are at most keepStart + keepEnd digits, every character becomes '*', separators
        /// included, so "1234" gives "****".
        /// </summary>
        public static string PartialMaskDigits(string text, int keepStart, int keepEnd)
        {
            if (string.IsNullOrEmpty(text)) return text;
            int digitCount = 0;
            for (int i = 0; i < text.Length; i++) if (char.IsDigit(text[i])) digitCount++;
            if (digitCount <= keepStart + keepEnd) return new string('*', text.Length);

            var sb = new StringBuilder(text.Length);
            int digitSeqIndex = 0;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (char.IsDigit(c))
                {
                    bool visible = digitSeqIndex < keepStart || digitSeqIndex >= digitCount - keepEnd;
                    sb.Append(visible ? c : '*');
                    digitSeqIndex++;
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Splits on whitespace and keeps each whitespace character. Each word keeps its first
        /// character and stars the rest, and a one-letter word becomes a single '*', so "Ali B"
        /// gives "A** *". The loop runs one step past the end so the last word is flushed.
        /// </summary>
        public static string MaskName(string name)
        {
            if (string.IsNullOrEmpty(name)) return name;
            var sb = new StringBuilder(name.Length);
            int wordLen = 0;
            int wordStart = 0;
            for (int i = 0; i <= name.Length; i++)
            {
                bool atEnd = i == name.Length;
                bool isBoundary = atEnd || char.IsWhiteSpace(name[i]);
                if (!isBoundary)
                {
                    wordLen++;
                    continue;
                }
                // flush word [wordStart, i)
                if (wordLen > 0)
                {
                    if (wordLen == 1)
                        sb.Append('*');
                    else
                    {
                        sb.Append(name[wordStart]);
                        sb.Append('*', wordLen - 1);
                    }
                }
                if (!atEnd) sb.Append(name[i]);  // bosluk korunur
                wordLen = 0;
                wordStart = i + 1;
            }
            return sb.ToString();
        }

        public static string MaskEmail(string email)
        {
            if (string.IsNullOrEmpty(email)) return email;
            int at = email.IndexOf('@');
            if (at <= 0 || at == email.Length - 1) return LogMaskingOptions.GenericMask;
            return email[0] + LogMaskingOptions.GenericMask + email.Substring(at);
        }

        /// <summary>
        /// The tag group is the local name without its namespace prefix, so &lt;ns:Tckn&gt; is
        /// looked up as Tckn. The text is trimmed before masking, and the open and close tags are
        /// kept verbatim, attributes included.
        /// </summary>
        static string EvaluateSoapXmlTagMatch(Match m)
        {
            var cat = LogMaskingOptions.GetCategoryFor(m.Groups["tag"].Value);
            if (cat == null) return m.Value;
            string masked = MaskByCategory(cat.Value, m.Groups["val"].Value.Trim());
            return m.Groups["open"].Value + masked + m.Groups["close"].Value;
        }

        static string EvaluateNumericMatch(Match m)
        {
            return PartialMaskDigits(m.Value, LogMaskingOptions.NumericKeepStart, LogMaskingOptions.NumericKeepEnd);
        }

        static string EvaluateEmailMatch(Match m)
        {
            return MaskEmail(m.Value);
        }

        static string EvaluateJsonPropertyMatch(Match m)
        {
            string key = m.Groups["key"].Value;
            MaskCategory? cat = LogMaskingOptions.GetCategoryFor(key);
            if (cat == null) return m.Value;
            string val = m.Groups["val"].Value;
            string masked = MaskByCategory(cat.Value, val);
            return "\"" + key + "\":\"" + masked + "\"";
        }
    }
}
