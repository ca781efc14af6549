/*
 * Duzenleme is 0 and the default, then Ekleme 1 and Silme 2, under a data contract.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.RxDataUpdater.Enums
{
    [DataContract]
    public enum FarklilikTipi
    {
        [EnumMember]
        Duzenleme = 0,
        [EnumMember]
        Ekleme = 1,
        [EnumMember]
        Silme = 2
    }
}
