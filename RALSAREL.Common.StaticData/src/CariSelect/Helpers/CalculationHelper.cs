/*
 * Integer division that rounds up when a remainder exists. For positive operands, 26 / 25 gives 2
 * and 50 / 25 gives 2; a zero divisor throws.
 */
using System;

namespace RALSAREL.Common.StaticData.CariSelect.Helpers
{
    public static class CalculationHelper
    {
        public static int DivideRoundingUp(int x, int y)
        {
            int remainder;
            int quotient = Math.DivRem(x, y, out remainder);
            return remainder == 0 ? quotient : quotient + 1;
        }
    }
}
