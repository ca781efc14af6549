/*
 * Request carrying one integer UrunId, 0 when unset.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	 public class GetUrunByUrunIdObjectsRequest: BaseBusinessRequest
	{
		public int UrunId { get; set; }
	}
}
