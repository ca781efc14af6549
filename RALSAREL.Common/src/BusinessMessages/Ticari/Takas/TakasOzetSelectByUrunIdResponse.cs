/*
 * Response returning TakasList as rows of ralsarel_view_urun_takas_hareket_bilgi; the list is null
 * unless assigned.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasOzetSelectByUrunIdResponse : BaseBusinessResponse
    {
        public List<ralsarel_view_urun_takas_hareket_bilgi> TakasList { get; set; }
    }
}
