/*
 * Response returning one ralsarel_tbl_user_log record, the same type the log request carries.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Logs
{
    public class UserLogResponse : BaseBusinessResponse
    {
        [DataMember()]
        public ralsarel_tbl_user_log UserLog { get; set; }
    }
}
