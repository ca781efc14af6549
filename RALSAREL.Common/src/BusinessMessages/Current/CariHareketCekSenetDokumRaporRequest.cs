/*
 * Request message with the same filter members as CariHareketCekSenetDokumSelectFilteredRequest: a
 * CariId, a vade date range, Cek and Senet flags and an int CekSenetTahsilatDurum. It adds one
 * more bool, Odeme.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketCekSenetDokumRaporRequest : BaseBusinessRequest
    {
        [DataMember]
        public int CariId { get; set; }
        [DataMember]
        public DateTime VadeBaslangic { get; set; }
        [DataMember]
        public DateTime VadeBitis { get; set; }
        [DataMember]
        public bool Cek { get; set; }
        [DataMember]
        public bool Senet { get; set; }
        [DataMember]
        public int CekSenetTahsilatDurum { get; set; }
        [DataMember]
        public bool Odeme { get; set; }
    }
}
