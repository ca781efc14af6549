/*
 * Response listing CariItemHastaView entries from the Product objects namespace; null until
 * assigned.
 */
using System.Collections.Generic;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.Product;

namespace RALSAREL.Common.Objects.BusinessMessages.Current
{
    public class HastaListeFilteredResponse : BaseBusinessResponse
    {
        #region Properties

        public List<CariItemHastaView> CariItemHastaView { get; set; }

        #endregion
    }
}
