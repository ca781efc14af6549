/*
 * Data-contract response that returns one ITSUser object in UserInfo as its only member.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.SystemTypes;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    [DataContract]
    public class ITSUserInfoResponse : BaseBusinessResponse
    {
        [DataMember]
        public ITSUser UserInfo { get; set; }
    }
}
