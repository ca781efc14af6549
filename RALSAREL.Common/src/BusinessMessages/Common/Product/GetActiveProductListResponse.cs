/*
 * Response holding a plain list of integers named HareketliUrunler, null until a handler assigns
 * it.
 */
using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetActiveProductListResponse : BaseBusinessResponse
    {
        public List<int> HareketliUrunler { get; set; }
            
    }

}
