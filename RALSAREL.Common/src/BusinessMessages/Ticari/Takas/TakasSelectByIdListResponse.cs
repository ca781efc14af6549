/*
 * Response returning TakasList as ralsarel_tbl_takas table rows, the same type that
 * TakasInsertUpdateItem carries.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasSelectByIdListResponse : BaseBusinessResponse
    {
        public List<ralsarel_tbl_takas> TakasList { get; set; }
    }
}
