/*
 * Data-contract request carrying a single FaturaId; an unset id serializes as zero.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Fatura
{
    [DataContract]
    public class FaturaOdemeKapandiSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int FaturaId { get; set; }
    }
}
