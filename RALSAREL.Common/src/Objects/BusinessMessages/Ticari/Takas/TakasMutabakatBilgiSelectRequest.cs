/*
 * Request listing Takas ids with a TakasFiyatTipleri value and a NetMaliyetCalis flag; the enum
 * type is reached through the using static of ProjectEnums.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;
using static RALSAREL.Common.Constants.Enums.ProjectEnums;

namespace RALSAREL.Common.Objects.BusinessMessages.Ticari.Takas
{
    public class TakasMutabakatBilgiSelectRequest : BaseBusinessRequest
    {
        public List<int> TakasIdList { get; set; }
        public TakasFiyatTipleri TakasFiyatTipi { get; set; }
        public bool NetMaliyetCalis { get; set; }

    }
}
