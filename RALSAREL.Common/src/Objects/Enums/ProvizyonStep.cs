/*
 * Steps grouped by tens, with sub-steps in the units (20/21, 30 to 34), under a data contract.
 * None (0) is the default.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Enums
{
    [DataContract]
    public enum ProvizyonStep
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        Login = 10,
        [EnumMember]
        ReceteListesiOncesi = 20,
        [EnumMember]
        ReceteListesi = 21,
        [EnumMember]
        ReceteGiris = 30,
        [EnumMember]
        ReceteBul = 31,
        [EnumMember]
        RaporGiris = 32,
        [EnumMember]
        RaporBul = 33,
        /// <summary>
        /// HastaIlacBılgisi (34) and HastaIlacBilgisi (90) differ in spelling and value, so each
        /// name keeps its own number.
        /// </summary>
        [EnumMember]
        HastaIlacBılgisi = 34,
        [EnumMember]
        ReceteDetay = 40,
        [EnumMember]
        AnaSayfa = 50,
        [EnumMember]
        ReceteSil = 60,
        [EnumMember]
        IcmalListe = 70,
        [EnumMember]
        HastaIlacBilgisi = 90,
        [EnumMember]
        IpKontrol = 80,
    }
}
