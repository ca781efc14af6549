/*
 * Response that returns a list of ralsarel_tbl_mustahzar_urun_aciklama rows, so one UrunId may
 * come back with several rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Mustahzar.MustahzarUrunAciklama
{
    [DataContract]
    public class MustahzarUrunAciklamaSelectByUrunIdResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_mustahzar_urun_aciklama> UrunAciklamaList { get; set; }
    }
}
