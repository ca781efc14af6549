/*
 * Request naming one CariHareketId; as an int it is 0 when not set.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketIadeRequest : BaseBusinessRequest
    {
        [DataMember]
        public int CariHareketId { get; set; }
    }
}
