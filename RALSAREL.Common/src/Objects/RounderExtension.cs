/*
 * Extension that rounds a decimal to two places with midpoints away from zero.
 */
using System;

namespace RALSAREL.Common.Objects
{
    public static class RounderExtension
    {
        public static decimal Round(this decimal tutar)
        {
            // 2.345 becomes 2.35 and -2.345 becomes -2.35, whereas Math.Round's default to-even
            // mode would give 2.34.
            return Math.Round(tutar, 2, MidpointRounding.AwayFromZero);
        }
    }
}
