/*
 * Pairs a list of ids, SatisFaturaIdList, with one disariyaSatis bool that is shared by the whole
 * list. The response declares no members.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSetDisariyaSatisRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<int> SatisFaturaIdList { get; set; }
        [DataMember]
        public bool disariyaSatis { get; set; }
    }
}
