/*
 * Request carrying one integer, GrupId; an unset value arrives as 0.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
    public class GetGrupProductsRequest : BaseBusinessRequest
    {
		public int GrupId { get; set; }
    }
}
