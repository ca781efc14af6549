/*
 * Request asking for a campaign's products by a single campaign group id, carried on the shared
 * base request type.
 */
using RALSAREL.Common.BusinessMessages;
using System.Data.Common;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class KampanUrunSelectByIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int KampanyaGrupId { get; set; }
    }
}
