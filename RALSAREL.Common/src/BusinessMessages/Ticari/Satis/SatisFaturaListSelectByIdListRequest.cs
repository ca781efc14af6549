/*
 * Sends SatisFaturaIdList, a list of int ids, and is answered by
 * SatisFaturaListSelectByIdListResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaListSelectByIdListRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> SatisFaturaIdList { get; set; }
    }
}
