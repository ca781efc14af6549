/*
 * TopluFaturaInsertRequest batches whole FaturaInsertRequest objects, and each one carries its own
 * base request fields. FaturaKalemIdEslestirmeInfo is a standalone data contract, not derived from
 * the base request, holding FaturaNo, KalemOrder and KalemId.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class TopluFaturaInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<FaturaInsertRequest> FaturaListesi { get; set; }

    }
    [DataContract]
    public class FaturaKalemIdEslestirmeInfo
    {
        [DataMember]
        public string FaturaNo { get; set; }
        [DataMember]
        public int KalemOrder { get; set; }
        [DataMember]
        public int KalemId { get; set; }
    }
}
