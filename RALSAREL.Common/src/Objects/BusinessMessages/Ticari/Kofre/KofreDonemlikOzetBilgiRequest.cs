/*
 * Request carrying an optional KofreId; as a nullable int it may be sent as null.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Kofre
{
    [DataContract]
    public class KofreDonemlikOzetBilgiRequest : BaseBusinessRequest
    {
        [DataMember]
        public int? KofreId { get; set; }
    }
}
