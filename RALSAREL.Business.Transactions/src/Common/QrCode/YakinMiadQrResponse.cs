/*
 * Response of YakinMiadliQrCodeGetirTransaction, carrying the ralsarel_tbl_qr_kod rows mapped from
 * the fun_min_miad result.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Business.Transactions.Common.QrCode
{
    public class YakinMiadQrResponse : BaseBusinessResponse
    {
        public ralsarel_tbl_qr_kod[] YakinMiadList { get; set; }
    }
}
