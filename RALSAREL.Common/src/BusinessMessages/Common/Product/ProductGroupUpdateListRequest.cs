/*
 * Request carrying a batch of ProductCumulativeGroupObject items in UrunGrupList for one update
 * call; the list is null until a caller assigns it.
 */
#region  Using Directives

using System.Collections.Generic;
using RALSAREL.Common.Objects.Product;

#endregion

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ProductGroupUpdateListRequest : BaseBusinessRequest
    {
        #region  Public Properties

        /// <summary>
        /// request'e atanacak urun grup bilgisi. 
        /// </summary>
        public List<ProductCumulativeGroupObject> UrunGrupList
        {
            get; set;
        }

        #endregion

    }
}
