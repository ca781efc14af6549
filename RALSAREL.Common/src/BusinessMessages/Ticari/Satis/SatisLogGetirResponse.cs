/*
 * Response that returns UserLogList, a list of ralsarel_view_user_log rows. DataMemberAttribute
 * marks it exactly as DataMember would.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisLogGetirResponse : BaseBusinessResponse
    {
        [DataMemberAttribute]
        public List<ralsarel_view_user_log> UserLogList { get; set; }
    }
}
