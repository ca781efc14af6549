/*
 * Returns the Name of the NameAttribute on a MedulaRaporNotuTipleri member, read by reflection.
 */
using RALSAREL.Common.Objects.Attributes;
using System.Reflection;

namespace RALSAREL.Common.Constants.Enums
{
    public static class MedulaRaporNotuTipleriEnumExtensions
    {
        public static string GetName(this ProjectEnums.MedulaRaporNotuTipleri raporNotuTipi)
        {
            NameAttribute[] attributesType = (NameAttribute[])raporNotuTipi.GetType().GetField(raporNotuTipi.ToString()).GetCustomAttributes(typeof(NameAttribute), false);
            // Gives an empty string, not null, when the member has no attribute.
            if (attributesType.Length == 0)
                return "";

            return attributesType[0].Name;
        }
    }
}
