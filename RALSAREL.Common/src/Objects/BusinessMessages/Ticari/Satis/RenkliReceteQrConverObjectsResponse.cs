/*
 * Response returning ralsarel_tbl_qr_kod rows in QRCodeList, which stays null unless the sender
 * sets it.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Satis
{
    public class RenkliReceteQrConverObjectsResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_qr_kod> QRCodeList { get; set; }
    }
}
