using System;
using System.Collections.Generic;
using System.Globalization;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Period numbers for grouping movements by week or month. The numbers run on across years, so
    /// a range of them can be walked with a plain loop: a week number counts Monday-to-Sunday weeks
    /// from 0001-01-01 (a Monday), a month number is year * 12 + month - 1.
    /// </summary>
    public static class CalendarHelper
    {
        private static readonly CultureInfo TrCulture = new CultureInfo("tr-TR");

        public static int GetWeekNumberForGrouping(DateTime date)
        {
            return (int)((date.Date - DateTime.MinValue).TotalDays / 7);
        }

        /// <summary>Monday (Key) and Sunday (Value) of a week number.</summary>
        public static KeyValuePair<DateTime, DateTime> GetStartAndEndWeek(int weekNumber)
        {
            var start = DateTime.MinValue.AddDays(weekNumber * 7.0);
            return new KeyValuePair<DateTime, DateTime>(start, start.AddDays(6));
        }

        /// <summary>2024-03-15 gives 2024 * 12 + 2 = 24290.</summary>
        public static int GetMonthNumberForGrouping(DateTime date)
        {
            return date.Year * 12 + date.Month - 1;
        }

        /// <summary>First day of a month number: 24290 gives 2024-03-01.</summary>
        public static DateTime GetStartDay(int monthNumber)
        {
            return new DateTime(monthNumber / 12, monthNumber % 12 + 1, 1);
        }

        /// <summary>Turkish month name and year, e.g. "Mart 2024".</summary>
        public static string GetMonthAndYearString(DateTime date)
        {
            return date.ToString("MMMM yyyy", TrCulture);
        }
    }

    public static class DateHelper
    {
        /// <summary>Turkish month name and year of a date, e.g. 2025-01-31 gives "Ocak 2025".</summary>
        public static string AyGetir(DateTime date)
        {
            return CalendarHelper.GetMonthAndYearString(date);
        }
    }
}
