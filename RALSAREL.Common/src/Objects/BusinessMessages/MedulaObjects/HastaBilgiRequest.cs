/*
 * Request for patient information, naming the patient by the integer hasta_id data member.
 */
using RALSAREL.Common.BusinessMessages;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.MedulaObjects
{
    [DataContract()]
    public class HastaBilgiRequest : BaseBusinessRequest
    {
        [DataMember()]
        public int hasta_id { get; set; }
    }
}
