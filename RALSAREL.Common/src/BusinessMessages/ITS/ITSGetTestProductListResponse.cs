/*
 * Response returning a list of ProductItem objects in ProductList, with no data-contract
 * attributes.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.ITS
{
    public class ITSGetTestProductListResponse : BaseBusinessResponse
    {
        public List<ProductItem> ProductList { get; set; }
    }
}
