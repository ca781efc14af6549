/*
 * Data-contract page kinds numbered 0 to 5 without gaps. belirtilmemis (0) is what an unset field
 * holds.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum PageTypes
    {
        [EnumMember]
        belirtilmemis = 0,
        [EnumMember]
        cari_hasta = 1,
        [EnumMember]
        cari_doktor = 2,
        [EnumMember]
        genel_gider_filtre = 3,
        [EnumMember]
        genel_gider_liste = 4,
        [EnumMember]
        HiddenPage = 5,
    }
}
