/*
 * Request carrying a single LocalUserKey string as its only data member.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class CheckAndInitLocalSettingsRequest : BaseBusinessRequest
    {
        [DataMember]
        public string LocalUserKey { get; set; }
    }    
}
