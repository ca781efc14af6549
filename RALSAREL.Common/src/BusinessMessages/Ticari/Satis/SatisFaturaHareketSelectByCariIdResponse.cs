/*
 * Returns CariHareket, a list of ralsarel_tbl_cari_hareket_v2 records. This class has no
 * DataContract attributes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Satis
{
    public class SatisFaturaHareketSelectByCariIdResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_cari_hareket_v2> CariHareket { get; set; }
    }
}
