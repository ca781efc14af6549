/*
 * Response holding only a list of integers, GrupUrunleri, which is null unless assigned.
 */
using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetGrupProductsResponse : BaseBusinessResponse
    {
		public List<int> GrupUrunleri { get; set; }
    }
}
