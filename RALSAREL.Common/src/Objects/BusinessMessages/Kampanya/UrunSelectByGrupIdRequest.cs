/*
 * Request for the products belonging to one product group, given by its integer group id.
 */
using RALSAREL.Common.BusinessMessages;
using System.Data.Common;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Kampanya
{
    [DataContract()]
    public class UrunSelectByGrupIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int UrunGrupId { get; set; }
    }
}
