/*
 * Request wrapping one ralsarel_tbl_user_log record, marked as a data member so it travels with
 * the request.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Logs
{
    [DataContract()]
    public class UserLogRequest : BaseBusinessRequest
    {
        [DataMember()]
        public ralsarel_tbl_user_log UserLog { get; set; }
    }
}
