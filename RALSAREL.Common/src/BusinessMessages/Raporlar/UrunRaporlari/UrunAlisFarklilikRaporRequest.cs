/*
 * Request with optional start and end dates, UreticiFirma and DepoAdi given as strings rather than
 * ids, and a FiyatsizlariDahilEtme flag that defaults to false.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar.UrunRaporlari
{
    [DataContract]
    public class UrunAlisFarklilikRaporRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime? BaslangicTarih { get; set; }

        [DataMember]
        public DateTime? BitisTarih { get; set; }

        [DataMember]
        public string UreticiFirma { get; set; }

        [DataMember]
        public string DepoAdi { get; set; }

        [DataMember]
        public bool FiyatsizlariDahilEtme { get; set; }
    }
}
