/*
 * Returns ralsarel_view_satis_liste rows in FaturaList and ralsarel_tbl_satis_fatura_kalem rows in
 * FaturaKalemList. It has the same two-list shape as SatisFaturaListSelectByIdListResponse, but
 * uses view rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaViewSelectByIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_view_satis_liste> FaturaList { get; set; }
        [DataMember]
        public List<ralsarel_tbl_satis_fatura_kalem> FaturaKalemList { get; set; }
    }
}
