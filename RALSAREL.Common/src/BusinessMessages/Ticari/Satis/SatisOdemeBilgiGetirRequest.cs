/*
 * Request with a single integer SatisFaturaId, which is 0 when left unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisOdemeBilgiGetirRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SatisFaturaId { get; set; }
    }
}
