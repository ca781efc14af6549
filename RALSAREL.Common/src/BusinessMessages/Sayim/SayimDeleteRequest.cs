/*
 * Request carrying one int SayimId naming the Sayim to delete.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimDeleteRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SayimId { get; set; }
    }
}
