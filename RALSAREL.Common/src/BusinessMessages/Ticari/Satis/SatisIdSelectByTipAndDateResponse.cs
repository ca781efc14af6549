/*
 * Returns SatisIdList, an int list of ids, in answer to SatisIdSelectByTipAndDateRequest.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIdSelectByTipAndDateResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<int> SatisIdList { get; set; }
    }
}
