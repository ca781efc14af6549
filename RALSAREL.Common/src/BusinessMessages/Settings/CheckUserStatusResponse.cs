/*
 * Response with one bool, IsUserAvailable, false unless a handler sets it.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class CheckUserStatusResponse : BaseBusinessResponse
    {
        [DataMember]
        public bool IsUserAvailable { get; set; }
    }
}
