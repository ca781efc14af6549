/*
 * Returns SatisIadeList, a list of ralsarel_tbl_satis_iade_fatura records. This is the same type
 * that is sent as IadeFatura in SatisIadeFaturaInsertRequest.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    [DataContract]
    public class SatisIadeFaturaListelemeResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_satis_iade_fatura> SatisIadeList { get; set; }
    }
}
