/*
 * Request carrying a list of log ids in logIdList and one pasif flag shared by the whole list.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    public class RalsarelUserLogPasifUpdateRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> logIdList { get; set; }
        [DataMember]
        public bool pasif { get; set; }
    }
}
