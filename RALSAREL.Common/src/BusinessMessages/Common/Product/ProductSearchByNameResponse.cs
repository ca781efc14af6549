/*
 * Response returning an array, not a list, of ralsarel_view_mustahzar_static_data items.
 */
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ProductSearchByNameResponse : BaseBusinessResponse
    {
        public ralsarel_view_mustahzar_static_data[] UrunList { get; set; }
    }
}
