using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace RALSAREL.Entegration.Medula.Helper.BaseHelpers
{
    /// <summary>
    /// Cuts the text between a start and an end marker, both taken literally.
    /// </summary>
    public static class RalsarelMedulaRegexHelper
    {
        /// <summary>
        /// The text between the first start marker and the next end marker, or "" when there is none.
        /// </summary>
        public static string GetMatch(string start, string end, string text)
        {
            var m = Regex.Match(text ?? "", Regex.Escape(start) + "(.*?)" + Regex.Escape(end ?? ""), RegexOptions.Singleline);
            return m.Success ? m.Groups[1].Value : "";
        }

        public static List<string> GetMultiMatch(string start, string end, string text)
        {
            var list = new List<string>();
            foreach (Match m in Regex.Matches(text ?? "", Regex.Escape(start) + "(.*?)" + Regex.Escape(end ?? ""), RegexOptions.Singleline))
            {
                list.Add(m.Groups[1].Value);
            }
            return list;
        }
    }
}
