/*
 * Returns SatisIadeKalemList, a list of ralsarel_tbl_satis_iade_fatura_kalem rows.
 * SatisIadeFaturaKalemBilgi wraps the same type one row at a time.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaKalemListelemeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_iade_fatura_kalem> SatisIadeKalemList { get; set; }
    }
}
