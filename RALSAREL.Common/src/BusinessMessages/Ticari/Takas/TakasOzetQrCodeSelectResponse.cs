/*
 * Response returning one ralsarel_tbl_qr_kod record, which may be null, and a TakasKarekodlu flag.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasOzetQrCodeSelectResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_qr_kod TakasOzetQrCode { get; set; }
        public bool TakasKarekodlu { get; set; }
    }
}
