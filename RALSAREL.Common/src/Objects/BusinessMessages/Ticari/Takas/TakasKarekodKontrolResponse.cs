/*
 * Response handing back, in the public List field UyumsuzKarekodListesi, the ralsarel_tbl_qr_kod
 * rows the check returns.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    public class TakasKarekodKontrolResponse : BaseBusinessResponse
    {
        [DataMember]
        public List<ralsarel_tbl_qr_kod> UyumsuzKarekodListesi;
    }
}
