/*
 * Serializable filter for user log queries: a user id, a list of operation types, a target id and
 * a date range; unset dates default to DateTime.MinValue and unset ids to zero.
 */
using System; 
using System.Collections.Generic; 
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    [DataContract]
    public class UserLogSelectFilteredRequest : BaseBusinessRequest
    {
        [DataMember()]
        public int user_id { get; set; }

        [DataMember()]
        public List<int> operation_type { get; set; }

        [DataMember()]
        public int target_id { get; set; }

        [DataMember()]
        public DateTime start_date { get; set; }

        [DataMember()]
        public DateTime end_date { get; set; }
    }
}
