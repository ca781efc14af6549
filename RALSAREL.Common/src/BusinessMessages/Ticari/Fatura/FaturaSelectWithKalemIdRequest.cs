/*
 * Data-contract request carrying only FaturaKalemId, an integer that serializes as zero if unset.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaSelectWithKalemIdRequest:BaseBusinessRequest
    {
        [DataMember]
        public int FaturaKalemId { get; set; }
    }
}
