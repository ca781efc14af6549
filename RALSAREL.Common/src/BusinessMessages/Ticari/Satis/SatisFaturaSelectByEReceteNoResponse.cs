/*
 * Returns ReceteList, the ralsarel_tbl_satis_recete records that answer the EReceteNoList in
 * SatisFaturaSelectByEReceteNoRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectByEReceteNoResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_recete> ReceteList { get; set; }
    }
}
