/*
 * Sends EReceteNoList, a list of strings. SatisFaturaSelectByEReceteNoResponse returns
 * ralsarel_tbl_satis_recete records for it.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaSelectByEReceteNoRequest : BaseBusinessRequest
    {
        [DataMember]
        public List<string> EReceteNoList { get; set; }
    }
}
