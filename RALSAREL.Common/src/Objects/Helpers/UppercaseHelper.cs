/*
 * Folds Turkish letters to ASCII with strtr before changing case, so "çiğ" becomes "CIG" ahead of
 * ToUpper. Upper-casing uses the current culture, and lower-casing uses the invariant one.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace RALSAREL.Common.Objects.Helpers
{
    public class UppercaseHelper
    {
        public static string ToUpperCaseString(string input)
        {
            string tempStr = strtr(input, "ğüşıiçöĞÜŞİÇÖ", "GUSIICOGUSICO").ToUpper();

            return strtr(tempStr, "O", "O");
        }

        /// <summary>
        /// Turns from into a regex character class and replaces each match with the char at the
        /// same index in to, so to needs at least the length of from.
        /// </summary>
        public static string strtr(string str, string from, string to)
        {
            return Regex.Replace(str, string.Format("[{0}]", from), match =>
            {
                string matchresult = match.Value;
                int i = from.IndexOf(matchresult);
                return to[i].ToString();
            });
        }

        public static string ToLowerCaseString(string input)
        {
            string tempStr = strtr(input, "ğüşıiçöĞÜŞİÇÖ", "gusiicogusico").ToLowerInvariant();

            return strtr(tempStr, "o", "o");
        }
    }
}
