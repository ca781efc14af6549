/*
 * Request carrying a raw SQL statement as text in SqlText.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Settings
{
    [DataContract]
    public class AdminSqlExecuteRequest : BaseBusinessRequest
    {
        [DataMember]
        public string SqlText { get; set; }
    }
}
