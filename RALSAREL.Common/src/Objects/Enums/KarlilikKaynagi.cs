/*
 * KarlilikTanimlanmamis is -1, so a default-initialized value (0) is ÜrünKarti instead.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum KarlilikKaynagi
    {
        [EnumMember]
        ÜrünKarti = 0,
        [EnumMember]
        UrunGrubu = 1,
        [EnumMember]
        KarlilikTanimlanmamis=-1
    }
}
