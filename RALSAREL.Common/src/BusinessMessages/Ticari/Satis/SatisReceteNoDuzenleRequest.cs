/*
 * Pairs one int satisId with a receteNo string. SatisReceteNoDuzenleResponse declares no members.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisReceteNoDuzenleRequest : BaseBusinessRequest
    {
        [DataMember]
        public int satisId { get; set; }
        [DataMember]
        public string receteNo { get; set; }
    }
}
