/*
 * Response message returning ralsarel_view_faturali_satislar rows in FaturaList, its single data
 * member.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Current
{
    [DataContract]
    public class CariFaturaSelectByCariIdObjectsResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_faturali_satislar> FaturaList { get; set; }
    }
}
