/*
 * Formats a signed byte count as text with one decimal place and a unit suffix, where each unit
 * step is a factor of 1024.
 */
using System;

namespace RALSAREL.Common.Helpers
{
    public static class DownloadHelper
    {
        static readonly string[] SizeSuffixes = { "byte", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        public static string SizeSuffix(long value)
        {
            if (value < 0) { return "-" + SizeSuffix(-value); }
            if (value == 0) { return "0.0 byte"; }

            int mag = (int)Math.Log(value, 1024);
            // Dividing by 1 << (mag * 10) divides by 1024 to the power mag; for example, 1536
            // gives mag 1, so 1536 / 1024 = 1.5 is printed as "1.5 KB".
            decimal adjustedSize = (decimal)value / (1L << (mag * 10));

            return string.Format("{0:n1} {1}", adjustedSize, SizeSuffixes[mag]);
        }
    }
}
