/*
 * Gives the three UTSEnums types their own GetDescription, each returning the member's Description
 * text or, when it has none, the member name.
 */
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Constants.Enums
{
    public static class UTSEnumsExtensions
    {
        /// <summary>
        /// These overloads take the exact enum type, so C# prefers them over
        /// PazaryeriEnums.GetDescription(this Enum), which needs a boxing conversion, and a UTS
        /// value with no Description yields its name, not "". The value must still be a named
        /// member, or GetField finds nothing and the call throws.
        /// </summary>
        public static string GetDescription(this UTSEnums.UTSBildirimTipi status)
        {
            var attributes = (DescriptionAttribute[])status.GetType().GetField(status.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : status.ToString();
        }

        public static string GetDescription(this UTSEnums.UTSBildirimDurumu status)
        {
            var attributes = (DescriptionAttribute[])status.GetType().GetField(status.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : status.ToString();
        }

        public static string GetDescription(this UTSEnums.UTSBildirimCevap status)
        {
            var attributes = (DescriptionAttribute[])status.GetType().GetField(status.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : status.ToString();
        }
    }
}
