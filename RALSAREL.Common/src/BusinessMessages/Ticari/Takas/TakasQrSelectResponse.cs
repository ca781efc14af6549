/*
 * Response returning TakasQrList as rows of ralsarel_view_takas_qr_kod, the view type rather than
 * the table type.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasQrSelectResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_takas_qr_kod> TakasQrList { get; set; }
    }
}
