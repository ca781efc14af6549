/*
 * Describes one ITS response code: its number, long and short texts, a CevapTipi, a
 * QRKodBulunduguYer stock state, and the Formatla and AlimaUygun flags. Every property is a data
 * member.
 */
using RALSAREL.Common.Constants.Enums;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Commercial.ITS
{
    [DataContract]
    public class ITSResponseCode
    {
        [DataMember]
        public int CevapKodu { get; set; }
        [DataMember]
        public string CevapAciklamasi { get; set; }
        [DataMember]
        public string CevapKisaAciklama { get; set; }
        [DataMember]
        public CevapTipi CevapTipi { get; set; }
        [DataMember]
        public ProjectEnums.QRKodBulunduguYer ITSStokDurumu { get; set; }
        [DataMember]
        public bool Formatla { get; set; }
        [DataMember]
        public bool AlimaUygun { get; set; }
    }
}
