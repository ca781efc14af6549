/*
 * Response returning SeciliFaturaListesi rows and a TakasDetailInfo array, whose entries carry a
 * takas_id, a product name and counts.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasListDetailSelectResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_takas_fatura> SeciliFaturaListesi { get; set; }
        public TakasDetailInfo[] TakasDetayList { get; set; }
    }
}
