/*
 * Response returning TakasList as rows of ralsarel_view_takas, the view type rather than
 * ralsarel_tbl_takas.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasViewSelectByFilterResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_takas> TakasList { get; set; }
    }
}
