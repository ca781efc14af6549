/*
 * Response returning TakasQrCodeListesi as ralsarel_tbl_takas_qr_code rows, the same name and type
 * that the request sends.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasQrCodeUpdateListResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_takas_qr_code> TakasQrCodeListesi { get; set; }
    }
}
