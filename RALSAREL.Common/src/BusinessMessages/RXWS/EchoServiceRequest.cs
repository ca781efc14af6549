/*
 * Request contract carrying a single string, input, on top of the base request members.
 */
namespace RALSAREL.Common.BusinessMessages.RXWS
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EchoServiceRequest : BaseBusinessRequest
    {
        [DataMember]
        public string input { get; set; }
    }
}
