/*
 * Data contract request with two nullable date ranges, miad and pasif tarih, plus a boolean and an
 * integer DeaktivasyonTipi; each end of each range may be null independently.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    [DataContract]
    public class QrCodePassiveFilteredRequest : BaseBusinessRequest
    {
        [DataMember]
        public DateTime? miad_baslagic { get; set; }
        [DataMember]
        public DateTime? miad_bitis { get; set; }
        [DataMember]
        public DateTime? pasif_tarih_baslangic { get; set; }
        [DataMember]
        public DateTime? pasif_tarih_bitis { get; set; }
        [DataMember]
        public bool yazdirilanlariGoster { get; set; }
        [DataMember]
        public int DeaktivasyonTipi { get; set; }
    }
}
