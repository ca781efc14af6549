/*
 * Serializable response returning user log query results as a list, which stays null until the
 * producer assigns it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic; 
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Logs
{
    [DataContract]
    public class UserLogSelectFilteredResponse : BaseBusinessResponse
    {
        /// <summary>
        /// Result rows use the view type ralsarel_view_user_log.
        /// </summary>
        [DataMember()]
        public List<RALSAREL.Common.Objects.DataBaseTypes.ralsarel_view_user_log> LogList { get; set; }

    }
}
