using System;
using System.Globalization;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Safe conversions of setting values, service strings and amounts: a value that cannot be read
    /// gives the type's empty value (false, 0, 1980-01-01) instead of throwing.
    /// </summary>
    public static class ConvertHelper
    {
        private static readonly CultureInfo TrCulture = new CultureInfo("tr-TR");

        /// <summary>The date the project stores for "no date".</summary>
        public static readonly DateTime EmptyDate = new DateTime(1980, 1, 1);

        /// <summary>"true"/"True"/"1" (also "evet") give true; null, empty and anything else false.</summary>
        public static bool StringToBool(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return false;
            value = value.Trim();
            bool result;
            if (bool.TryParse(value, out result))
                return result;
            return value == "1" || value.ToLower(TrCulture) == "evet";
        }

        /// <summary>Integer text to int; "2.5", "abc", null or empty give 0.</summary>
        public static int StringToInt(this string value)
        {
            int result;
            return int.TryParse(value?.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>
        /// Amount text to decimal, read the same with either separator: "12.50", "12,50", "1.234,50"
        /// and "1,234.50" (the last separator is the decimal one). Unreadable text gives 0.
        /// </summary>
        public static decimal StringToDecimal(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return 0;
            value = value.Trim();
            int lastDot = value.LastIndexOf('.');
            int lastComma = value.LastIndexOf(',');
            if (lastComma > lastDot)
                value = value.Replace(".", "").Replace(',', '.');
            else if (lastDot > lastComma && lastComma >= 0)
                value = value.Replace(",", "");
            decimal result;
            return decimal.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out result) ? result : 0;
        }

        /// <summary>Decimal text in the current culture's number format; unreadable text gives 0.</summary>
        public static decimal StrToDecimal(this string value)
        {
            decimal result;
            return decimal.TryParse(value?.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out result) ? result : 0;
        }

        public static double StringToDouble(this string value)
        {
            return (double)StringToDecimal(value);
        }

        public static double DecimalToDouble(decimal value)
        {
            return (double)value;
        }

        /// <summary>Amount with two decimals in Turkish format: 1234.5 gives "1.234,50".</summary>
        public static string DecimalToStr(decimal value)
        {
            return value.ToString("N2", TrCulture);
        }

        /// <summary>
        /// Date text (Turkish "dd.MM.yyyy [HH:mm:ss]" first, then invariant forms) to DateTime;
        /// null, empty or unreadable text gives 1980-01-01.
        /// </summary>
        public static DateTime StringToDate(this string value)
        {
            return StringToDateNullable(value) ?? EmptyDate;
        }

        /// <summary>As StringToDate, but null for text that is not a date.</summary>
        public static DateTime? StringToDateNullable(this string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return null;
            DateTime result;
            if (DateTime.TryParse(value.Trim(), TrCulture, DateTimeStyles.None, out result)
                || DateTime.TryParse(value.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return null;
        }

        /// <summary>Medula dates: "dd.MM.yyyy", "dd/MM/yyyy" or "yyyy-MM-dd" (time allowed); else as StringToDate.</summary>
        public static DateTime MedulaStringToDate(string value)
        {
            DateTime result;
            string[] formats = { "dd.MM.yyyy", "dd.MM.yyyy HH:mm:ss", "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd" };
            if (!string.IsNullOrWhiteSpace(value) && DateTime.TryParseExact(value.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
                return result;
            return StringToDate(value);
        }

        /// <summary>
        /// Start of a date range: the day at 00:00:00. An unset date (DateTime.MinValue) becomes
        /// 1980-01-01, the project's empty date.
        /// </summary>
        public static DateTime DateMinDateFixer(DateTime value)
        {
            return value == DateTime.MinValue ? EmptyDate : value.Date;
        }

        /// <summary>End of a date range: the same day at 23:59:59 (an unset date counts as 1980-01-01).</summary>
        public static DateTime DateMaxDateFixer(DateTime value)
        {
            return DateMinDateFixer(value).AddDays(1).AddSeconds(-1);
        }

        /// <summary>Upper case by Turkish rules ("i" gives "İ", "ı" gives "I"); null stays null.</summary>
        public static string ToUpperCaseString(this string value)
        {
            return value?.ToUpper(TrCulture);
        }

        /// <summary>Line breaks (\r\n, \n, \r) become "&lt;br/&gt;" for HTML display.</summary>
        public static string NewLineToBr(string value)
        {
            return value?.Replace("\r\n", "<br/>").Replace("\n", "<br/>").Replace("\r", "<br/>");
        }
    }
}
