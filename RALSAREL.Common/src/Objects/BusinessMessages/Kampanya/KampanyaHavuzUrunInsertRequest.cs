/*
 * Request that links one pool product to one campaign, both given by integer ids serialized as
 * data members.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanyaHavuzUrunInsertRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KampanyaId { get; set; }

        [DataMember]
        public int KampanyaHavuzUrunId { get; set; }
    }
}
