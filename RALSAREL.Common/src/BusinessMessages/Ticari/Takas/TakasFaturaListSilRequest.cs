/*
 * Request carrying a list of int ids in TakasFaturaIdList for one batch call.
 */
using RALSAREL.Common.BusinessMessages;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasFaturaListSilRequest : BaseBusinessRequest
    {
        public List<int> TakasFaturaIdList { get; set; }
    }
}
