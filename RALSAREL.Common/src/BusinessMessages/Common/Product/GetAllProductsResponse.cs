using RALSAREL.Common.Objects.Product;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    /// <summary>
    /// The list is a DataMember, so the data contract serializer sends the products.
    /// </summary>
    [DataContract]
    public class GetAllProductsResponse : BaseBusinessResponse
    {
        [DataMember]
        public IEnumerable<ProductItem> ProductList { get; set; }
    }
}
