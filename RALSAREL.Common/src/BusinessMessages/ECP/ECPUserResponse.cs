/*
 * Response message whose only data member is the string Message.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.ECP
{
    [DataContract]
    public class ECPUserResponse : BaseBusinessResponse
    {
        [DataMember]
        public string Message { get; set; }
    }
}
