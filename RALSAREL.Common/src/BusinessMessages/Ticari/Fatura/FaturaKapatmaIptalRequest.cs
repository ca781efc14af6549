/*
 * Data-contract request whose only payload beyond the base request is CariHareketIdList, a list of
 * integer ids.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaKapatmaIptalRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> CariHareketIdList { get; set; }
    }
}
