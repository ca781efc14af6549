/*
 * Request with a single CariId marked as a data member; it is 0 when not assigned.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public class GrupBorcAlacakSelectByCariIdRequest : BaseBusinessRequest
    {
        [DataMember]
        public int CariId { get; set; }
    }
}
