/*
 * Data-contract request carrying a GenelGiderFaturalar object plus HatirlatmaEkle,
 * HatirlatmaBaslangic and HatirlatmaBitis. These three are nullable, so each can be null, which is
 * distinct from false or any date value.
 */
using RALSAREL.Common.Objects.Commercial.Bill;
using System;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaInsertRequest:BaseBusinessRequest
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
