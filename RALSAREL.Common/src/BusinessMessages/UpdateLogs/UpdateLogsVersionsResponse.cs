/*
 * Response returning update_version, a list of version strings serialized under the property's own
 * name.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    [DataContract]
    public class UpdateLogsVersionsResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<string> update_version { get; set; }
    }
}
