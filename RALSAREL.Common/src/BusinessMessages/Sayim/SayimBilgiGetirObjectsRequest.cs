/*
 * Request carrying one int SayimId that selects which Sayim's objects to return.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Sayim
{
    [DataContract]
    public class SayimBilgiGetirObjectsRequest : BaseBusinessRequest
    {
        [DataMember]
        public int SayimId { get; set; }
    }
}
