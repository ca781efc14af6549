/*
 * Returns OfflineSatisList, a list of OfflineSatisObject items, in answer to the member-less
 * KapatilmamisSatisSelectAllRequest.
 */
using RALSAREL.Common.Objects.Selling;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class KapatilmamisSatisSelectAllResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<OfflineSatisObject> OfflineSatisList { get; set; }
    }
}
