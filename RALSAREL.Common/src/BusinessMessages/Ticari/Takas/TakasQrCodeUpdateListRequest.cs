/*
 * Request carrying a list of ralsarel_tbl_takas_qr_code rows; the response returns a list with the
 * same type and name.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasQrCodeUpdateListRequest : BaseBusinessRequest
    {
        public List<ralsarel_tbl_takas_qr_code> TakasQrCodeListesi { get; set; }
    }
}
