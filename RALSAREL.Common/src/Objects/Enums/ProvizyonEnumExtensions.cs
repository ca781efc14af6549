/*
 * Gives a ProvizyonEnum value a display title by reflection. It looks up the field named by the
 * value's ToString and returns that field's first Description, or else the name itself.
 */
using System.ComponentModel;

namespace RALSAREL.Common.Objects.Enums
{
    public static class ProvizyonEnumExtensions
    {
        public static string GetTitle(this ProvizyonEnum provizyonEnum)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])provizyonEnum.GetType().GetField(provizyonEnum.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : provizyonEnum.ToString();
        }
    }
}
