/*
 * Response returning rows as a System.Data DataTable in Result, with ErrorMessage as a separate
 * text field.
 */
using System.Data;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class AdminSqlExecuteResponse : BaseBusinessResponse
    {
        [DataMember]
        public DataTable Result { get; set; }

        [DataMember]
        public string ErrorMessage { get; set; }
    }
}
