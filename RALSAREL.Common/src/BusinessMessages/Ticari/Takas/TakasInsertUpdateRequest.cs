/*
 * Request carrying a list of TakasInsertUpdateItem entries and one IsMutabik flag shared by the
 * whole list.
 */
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Ticari.Takas
{
    public class TakasInsertUpdateRequest : BaseBusinessRequest
    {
        public List<TakasInsertUpdateItem> TakasList { get; set; }
        public bool IsMutabik { get; set; }
    }
}
