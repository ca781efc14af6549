/*
 * Response returning ralsarel_tbl_update_logs rows in updateLogs; the type is written with its
 * full namespace even though that namespace is also imported.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.UpdateLogs
{
    [DataContract]
    public class UpdateLogsSelectByVersionNumerResponse:BaseBusinessResponse
    {
        [DataMember]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_tbl_update_logs> updateLogs { get; set; }
    }
}
