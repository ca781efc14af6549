/*
 * Request pairing a search string with a ProductSearchType value; the string is null unless the
 * caller sets it.
 */
using RALSAREL.Common.Objects.Product;


namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class ProductSearchByNameRequest : BaseBusinessRequest
    {
        public string SearchText { get; set; }
        public ProductSearchType SearchType { get; set; }
    }
}
