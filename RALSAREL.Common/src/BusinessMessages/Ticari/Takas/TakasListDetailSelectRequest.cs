/*
 * Request that can name Takas records in two ways: as ralsarel_view_takas_fatura rows or as an int
 * array of ids.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasListDetailSelectRequest : BaseBusinessRequest
    {
        public List<ralsarel_view_takas_fatura> SeciliFaturaListesi { get; set; }

        public int[] TakasIdList { get; set; }
    }
}
