/*
 * Returns ralsarel_view_satis_recete rows in ReceteList and ralsarel_tbl_satis_recete records in
 * ReceteNoList. ReceteNoList has the same name as the request's string list, but here it holds
 * records.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectByDateResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_recete> ReceteList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_satis_recete> ReceteNoList { get; set; }
    }
}
