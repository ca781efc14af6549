/*
 * Parses strings in the exact dd/MM/yyyy form using the invariant culture. Any other shape throws
 * FormatException, and null throws ArgumentNullException.
 */
using System;
using System.Globalization;

namespace RALSAREL.Common.Objects.CommonObjects.Helpers
{
    internal class DatetimeHelper
    {
        public static DateTime GetDateTime(string ddMMyyyy)
        {
            return DateTime.ParseExact(ddMMyyyy, "dd/MM/yyyy", CultureInfo.InvariantCulture);
        }
    }
}
