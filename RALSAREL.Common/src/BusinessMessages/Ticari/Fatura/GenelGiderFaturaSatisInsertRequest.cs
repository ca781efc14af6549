/*
 * Data-contract request holding two integer ids, ggFaturaId and satisFaturaId, each serialized as
 * zero if unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class GenelGiderFaturaSatisInsertRequest : BaseBusinessRequest
    {

        [DataMember]
        public int ggFaturaId { get; set; }

        [DataMember]
        public int satisFaturaId { get; set; }

    }
}
