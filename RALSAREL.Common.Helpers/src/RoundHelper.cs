using System;

namespace RALSAREL.Common.Helpers
{
    /// <summary>
    /// Commercial rounding of amounts and rates: halves go away from zero, so 2.345 to 2 places is
    /// 2.35 and -2.345 is -2.35.
    /// </summary>
    public static class RoundHelper
    {
        public static decimal RoundToDecimal(this decimal value, int decimals)
        {
            return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
        }

        /// <summary>Any number (double, int, boxed decimal); null and DBNull give 0.</summary>
        public static decimal RoundToDecimal(object value, int decimals)
        {
            if (value == null || value == DBNull.Value)
                return 0;
            return RoundToDecimal(Convert.ToDecimal(value), decimals);
        }
    }
}
