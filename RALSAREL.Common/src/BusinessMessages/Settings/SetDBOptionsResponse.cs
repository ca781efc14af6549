/*
 * Response returning a free-text ResultMessage rather than a success flag.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class SetDBOptionsResponse : BaseBusinessResponse
    {
        [DataMember]
        public string ResultMessage { get; set; }
    }
}
