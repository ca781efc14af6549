/*
 * Response returning TakasList as ralsarel_tbl_takas_qr_code rows, the same row type that
 * TakasMutabikRequest sends.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasTekilListSelectByIdListResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_takas_qr_code> TakasList { get; set; }
    }
}
