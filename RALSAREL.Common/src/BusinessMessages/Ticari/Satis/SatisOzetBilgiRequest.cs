/*
 * Request with a single integer SatisFaturaId, which defaults to 0.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisOzetBilgiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
    }
}
