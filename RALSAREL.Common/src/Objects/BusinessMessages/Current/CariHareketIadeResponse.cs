/*
 * Response with its own IsSuccess flag, which is false unless assigned.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.BusinessMessages;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    [DataContract]
    public class CariHareketIadeResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSuccess { get; set; }
    }
}
