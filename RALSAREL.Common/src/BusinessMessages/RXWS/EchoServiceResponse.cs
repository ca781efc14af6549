/*
 * Response contract returning a single string, output, on top of the base response members.
 */
namespace RALSAREL.Common.BusinessMessages.RXWS
{
    using System.Runtime.Serialization;

    [DataContract]
    public class EchoServiceResponse : BaseBusinessResponse
    {
        [DataMember]
        public string output { get; set; }
    }
}
