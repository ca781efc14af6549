/*
 * Request that pairs a list of sales invoice ids with one decimal IskontoOran shared by all of
 * them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContractAttribute]
    public class SatisTopluFaturaIskontoUygulaRequest : BaseBusinessRequest
    {
        [DataMemberAttribute]
        public List<int> SatisFaturaIdList { get; set; }
        [DataMemberAttribute]
        public decimal IskontoOran { get; set; }
    }
}
