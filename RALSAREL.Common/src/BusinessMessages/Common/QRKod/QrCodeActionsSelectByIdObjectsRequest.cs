/*
 * Request that carries a whole ralsarel_tbl_qr_kod object rather than only its id.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    public class QrCodeActionsSelectByIdObjectsRequest : BaseBusinessRequest
    {
        public ralsarel_tbl_qr_kod QrKod { get; set; }
    }
}
