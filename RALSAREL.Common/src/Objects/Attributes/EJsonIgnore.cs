/*
 * Marker attribute with no data, allowed once per property or field and not open to subclassing.
 */
using System;

namespace RALSAREL.Common.Objects.Attributes
{
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
    public sealed class EJsonIgnore : Attribute
    {
        public EJsonIgnore()
        {
        }
    }
}
