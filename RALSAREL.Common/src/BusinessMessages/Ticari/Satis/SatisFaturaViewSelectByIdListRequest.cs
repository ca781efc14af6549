/*
 * Sends SatisFaturaIdList, a list of int ids, and is answered by
 * SatisFaturaViewSelectByIdListResponse.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaViewSelectByIdListRequest :BaseBusinessRequest
    {
        [DataMember]
        public List<int> SatisFaturaIdList { get; set; }
    }
}
