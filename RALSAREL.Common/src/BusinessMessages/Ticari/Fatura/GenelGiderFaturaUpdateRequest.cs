/*
 * Data-contract request with the same four members and types as GenelGiderFaturaInsertRequest: a
 * GenelGiderFaturalar object and three nullable Hatirlatma fields. In those fields, null is
 * distinct from false or any date.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaUpdateRequest:BaseBusinessRequest
    {
        [DataMember]
        public GenelGiderFaturalar ggFatura { get; set; }
        [DataMember]
        public bool? HatirlatmaEkle { get; set; }
        [DataMember]
        public DateTime? HatirlatmaBaslangic { get; set; }
        [DataMember]
        public DateTime? HatirlatmaBitis { get; set; }
    }
}
