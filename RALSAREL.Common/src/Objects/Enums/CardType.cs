/*
 * All takes 0, so a default-initialized CardType is All. The remaining members run 1 to 9 without
 * gaps, under a data contract.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum CardType
    {
        [EnumMember]
        All = 0,
        [EnumMember]
        Banka = 1,
        [EnumMember]
        Depo = 2,
        [EnumMember]
        Eczane = 3,
        [EnumMember]
        Hastane = 4,
        [EnumMember]
        Hasta = 5,
        [EnumMember]
        Kurum = 6,
        [EnumMember]
        Other = 7,
        [EnumMember]
        Doktor = 8,
        [EnumMember]
        Urun = 9
    }
}
