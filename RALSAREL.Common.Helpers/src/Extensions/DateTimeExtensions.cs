/*
 * Date helpers for the application: a year check that treats two years as invalid, parsers that
 * turn text into DateTime values, and formatters for date and age text, the nearest workday and a
 * month's first and last day numbers. Most parsers report failure by returning DateTime.MinValue
 * rather than throwing. GetDateFromDateFormat is the exception: it logs a parse error and rethrows
 * it.
 */
using RALSAREL.Common.Objects.Logs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;


namespace RALSAREL.Common.Helpers.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Only the catch block in GetDateFromDateFormat writes to this logger.
        /// </summary>
        static readonly RalsarelLogger log = RalsarelLogger.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// RalsarelTryParseExact tries these patterns against the matched text; a null provider
        /// means the current culture is used.
        /// </summary>
        static string[] formats = new[] { "dd/MM/yyyy", "dd-MM-yyyy", "yyyy/MM/dd", "yyyy-MM-dd", "dd.MM.yyyy", "d.M.yyyy", "dd.M.yyyy", "d.MM.yyyy" };

        /// <summary>
        /// Tarih year bilgisi için extend method. Ralsarel tarihleri yıl boyutunda min tarih pasif hasta, 1980 yılı recete vermeyen doktorlar
        /// </summary>
        public static bool RALSARELIsDateYearValid(this DateTime dt)
        {
            // Year 1 (the year of DateTime.MinValue) and 1980 give false; every other year gives
            // true.
            return dt.Year == DateTime.MinValue.Year || dt.Year == 1980 ? false : true;
        }

        /// <summary>
        /// Verilen datetime string formatı içinden tarih bilgisini  yakalar
        /// </summary>
        /// <returns></returns>
        public static DateTime RalsarelTryParseExact(this string str)
        {
            var datePattern = @"(\d{1,4})(\|-|.|\s)\d{1,2}(/|-|.|.|\s)(\d{1,4})";
            Regex r = new Regex(datePattern);

            // Only the first match is parsed; with no match Value is empty and the parse below
            // fails.
            string tarihMetni = r.Match(str).Value;

            DateTime d;
            // The bool result is ignored; on failure d is DateTime.MinValue, so callers must
            // compare against that.
            DateTime.TryParseExact(tarihMetni, formats, null, DateTimeStyles.None, out d);

            return d;
        }

        public static DateTime MedulaDonemParse(this string donem)
        {
            DateTime dt;
            // Expects exactly eight digits, year then month then day; any other shape returns
            // DateTime.MinValue.
            DateTime.TryParseExact(donem, "yyyyMMdd", null, DateTimeStyles.None, out dt);
            return dt;
        }

        /// <summary>
        /// Tarih dogum tarihi olarak kabak edilip tarihve yas bilgilerini geri getirir
        /// </summary>
        public static string TarihVeYas(this DateTime dateTime)
        {
            // DateTime.MinValue stands for no date and yields an empty string.
            if (dateTime != DateTime.MinValue)
                return dateTime.ToShortDateString() + "  " + dateTime.Yas();
            return "";
        }
        /// <summary>
        /// Guncel tarih beraber dogum yasi hesapli
        /// </summary>
        public static string Yas(this DateTime dateTime)
        {
            if (dateTime != DateTime.MinValue)
            {
                var now = DateTime.Now;
                // The year difference drops by one if this year's birthday has not come yet, e.g.
                // born on day 20 of month 5, checked on day 10 of month 5, twenty-one calendar
                // years later gives (Yaş:20).
                return string.Format("(Yaş:{0})", now.Year - dateTime.Year - ((now.Month < dateTime.Month || (now.Month == dateTime.Month && now.Day < dateTime.Day)) ? 1 : 0));
            }
            return "";
        }
        /// <summary>
        /// En yakın iş gunune getirir
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static DateTime EnYakinIsGunuGetir(this DateTime dateTime)
        {
            var currentDate = dateTime;
            // Saturday moves forward two days and Sunday one, both to Monday; weekdays stay as
            // they are.
            if (dateTime.DayOfWeek == DayOfWeek.Saturday)
                currentDate = dateTime.AddDays(2);
            else if (dateTime.DayOfWeek == DayOfWeek.Sunday)
                currentDate = dateTime.AddDays(1);

            // The time is always set to 09:00:00, whatever the input time was.
            return new DateTime(currentDate.Year, currentDate.Month, currentDate.Day, 9, 0, 0);
        }
        /// <summary>
        /// DateTime nesnesine ait ayın ilk ve son  gununu getirir 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static List<string> AyinIlkveSonGununuGetir(this DateTime dateTime)
        {
            List<string> lstData = new List<string>();
            DateTime now = dateTime;
            var startDate = new DateTime(now.Year, now.Month, 1);
            // Going to the first day of the next month and back one day gives the month's last
            // day, e.g. "29" for February of a leap year; the first entry is always "1".
            var endDate = startDate.AddMonths(1).AddDays(-1);

            lstData.Add(startDate.Day.ToString());
            lstData.Add(endDate.Day.ToString());

            return lstData;
        }

        public static DateTime GetDateFromDateFormat(this string Value, string DateFormat = null)
        {
            DateTime result = new DateTime();

            if (string.IsNullOrEmpty(Value))
            {
                return result;
            }

            // Only six-character input is parsed; anything else returns the default DateTime.
            if (Value.Length != 6)
            {
                return result;
            }

            DateFormat = string.IsNullOrEmpty(DateFormat) ? "yyMMdd" : DateFormat;

            bool isLastDayOfMonth = false; // Eğer Ayın Son günü mü öğrenircez.

            // A day part of "00" means the last day of the month: "01" is parsed instead and moved
            // to month end below, e.g. "240300" with yyMMdd becomes 31 March.
            if (Value.Substring(4) == "00")
            {
                Value = Value.Substring(0, 4) + "01";
                isLastDayOfMonth = true;
            }

            if (Value.Substring(0, 2) == "00")
            {
                string month = Value.Substring(4, 2), year = Value.Substring(2, 2);
                result = DateTime.ParseExact(month + year + "01", "yyMMdd", CultureInfo.CurrentCulture);
                result = result.AddMonths(1);
                result = result.AddDays(-1);
            }

            try
            {
                // ParseExact throws on text that does not fit the format, which leads to the catch
                // below.
                result = DateTime.ParseExact(Value, DateFormat, CultureInfo.CurrentCulture);

                if (isLastDayOfMonth)
                {
                    result = result.AddMonths(1);
                    result = result.AddDays(-1);
                }

            }
            catch (Exception e)
            {
                // The error is logged with the value and format before it is rethrown to the
                // caller.
                log.Error("[GetDateFromDateFormat] Tarih: " + Value + " - Tarih Formatı : " + DateFormat + " ayarlanırken bir hata meydana geldi.", e);
                throw e;
            }


            return result;
        }




    }
}
