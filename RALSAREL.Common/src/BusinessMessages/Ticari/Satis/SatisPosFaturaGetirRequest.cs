/*
 * Sends one int SatisFaturaId and is answered by SatisPosFaturaGetirResponse.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisPosFaturaGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
    }
}
