/*
 * Data-contract bill categories whose first four values come from casting
 * ProjectEnums.EFaturaTipleri and change with it. Tanimsiz is fixed at 5, one past Kirtasiye's 4.
 */
using RALSAREL.Common.Constants.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    [DataContract]
    public enum BillCategoriesEnum
    {
        [EnumMember]
        Ilac = (int)ProjectEnums.EFaturaTipleri.Ilac,
        [EnumMember]
        Itriyat = (int)ProjectEnums.EFaturaTipleri.Itriyat,
        [EnumMember]
        GenelKalem = (int)ProjectEnums.EFaturaTipleri.GenelKalem,
        [EnumMember]
        Kirtasiye = (int)ProjectEnums.EFaturaTipleri.Kirtasiye,
        [EnumMember]
        Tanimsiz = 5,
    }
}
