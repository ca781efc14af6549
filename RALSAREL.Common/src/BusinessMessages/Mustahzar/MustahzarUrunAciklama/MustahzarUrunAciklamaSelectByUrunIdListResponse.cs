/*
 * Response that returns a list of ralsarel_tbl_mustahzar_urun_aciklama rows in UrunAciklamaList,
 * the same shape as the single-id select response.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaSelectByUrunIdListResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_mustahzar_urun_aciklama> UrunAciklamaList { get; set; }
    }
}
