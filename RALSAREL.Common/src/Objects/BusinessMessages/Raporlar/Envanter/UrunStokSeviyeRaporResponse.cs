/*
 * Response for the stock level report, listing ralsarel_view_rpt_urun_stok_seviye rows in
 * UrunStokSeviyeList, serialized as a data member.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Runtime.Serialization;
using System.Collections.Generic;
namespace RALSAREL.Common.Objects.BusinessMessages.Raporlar.Envanter
{
    [DataContract()]
    public class UrunStokSeviyeRaporResponse : BaseBusinessResponse
    {

        [DataMember()]
        public List<ralsarel_view_rpt_urun_stok_seviye> UrunStokSeviyeList { get; set; }
    }
}
