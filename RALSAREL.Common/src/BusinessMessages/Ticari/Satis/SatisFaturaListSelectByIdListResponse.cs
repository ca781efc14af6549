/*
 * Returns two flat lists side by side, not nested per record: ralsarel_tbl_satis_fatura records in
 * FaturaList and ralsarel_tbl_satis_fatura_kalem rows in FaturaKalemList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisFaturaListSelectByIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_fatura> FaturaList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> FaturaKalemList { get; set; }
    }
}
