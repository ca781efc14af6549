/*
 * Reads the day count set by a PeriyotTipStatus.Gun attribute on an enum member, finding the
 * member's field by its name through reflection; members without that attribute give 0.
 */
using RALSAREL.Common.Helpers.Medula;

using System.Reflection;

namespace RALSAREL.Common.Helpers.Extensions
{
    public static class PeriyotTipExtensions
    {
        public static int GetGunSayisi(this PeriyotTipStatus.PeriyotTipEnum periyotTip)
        {
            FieldInfo fi = periyotTip.GetType().GetField(periyotTip.ToString());
            PeriyotTipStatus.Gun[] attributes = (PeriyotTipStatus.Gun[])fi.GetCustomAttributes(typeof(PeriyotTipStatus.Gun), false);
            return attributes.Length > 0 ? attributes[0].gunSayisi : 0;
        }

    }
}
