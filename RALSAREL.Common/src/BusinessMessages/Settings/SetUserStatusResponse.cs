/*
 * Response with IsSucceed plus the user's int UserId and UserType; all three default to false or 0
 * if unset.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class SetUserStatusResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsSucceed { get; set; }

        [DataMember]
        public int UserId { get; set; }

        [DataMember]
        public int UserType { get; set; }
    }
}
