/*
 * Request carrying one version_number string; as a DataMember, its serialized name matches the
 * property name.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    [DataContract]
    public class UpdateLogsSelectByVersionNumerRequest:BaseBusinessRequest
    {
        [DataMember]
        public string version_number { get; set; }
    }
}
