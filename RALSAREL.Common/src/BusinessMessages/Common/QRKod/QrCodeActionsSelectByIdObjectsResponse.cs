/*
 * Response returning a list of ralsarel_tmp_qr_hareket rows, null unless assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.QRKod
{
    public class QrCodeActionsSelectByIdObjectsResponse : BaseBusinessResponse
    {
        public List<ralsarel_tmp_qr_hareket> QrActionList { get; set; }
    }
}
