/*
 * Request header carrying the calling user as a serialized data member.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.SystemTypes;

namespace RALSAREL.Common.BusinessMessages
{
    [DataContract]
    public class BusinessRequestHeader
    {
        [DataMember]
        public RALSARELUser User { get; set; }
    }
}
