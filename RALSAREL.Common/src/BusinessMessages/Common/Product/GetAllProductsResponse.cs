using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// No DataMember attribute is set and the type is an IEnumerable, so under this DataContract
    /// the list is not serialized.
    /// </summary>
    [DataContract]
    public class GetAllProductsResponse : BaseBusinessResponse
    {
        public IEnumerable<ProductItem> ProductList { get; set; }
    }
}
