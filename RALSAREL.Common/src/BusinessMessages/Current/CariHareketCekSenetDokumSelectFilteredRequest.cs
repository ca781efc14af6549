/*
 * Request message filtering by a CariId, a vade date range, Cek and Senet bool flags and an int
 * CekSenetTahsilatDurum. The dates are non-nullable, so an unset bound arrives as
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketCekSenetDokumSelectFilteredRequest : BaseBusinessRequest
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

    }
}
