/*
 * Request for the pool products of one campaign, identified by its integer id.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaHavuzUrunSelectRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KampanyaId { get; set; }
    }
}
