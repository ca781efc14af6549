/*
 * Five members numbered 0 to 4 under a data contract. ManuelFiyatlandirma (0) is what a
 * default-initialized value holds.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum SatisFiyatiBelirlemeTipi
    {
        [EnumMember]
        ManuelFiyatlandirma=0,
        [EnumMember]
        MevcutSatisFiyati=1,
        [EnumMember]
        YeniSatisFiyati=2,
        [EnumMember]
        SadeceArtanYeniFiyat=3,
        [EnumMember]
        SadeceAzalanYeniFiyat=4
    }
}
