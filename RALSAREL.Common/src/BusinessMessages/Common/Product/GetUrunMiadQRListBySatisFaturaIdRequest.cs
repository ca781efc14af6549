/*
 * Request carrying one integer, SatisFaturaId, 0 when unset.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunMiadQRListBySatisFaturaIdRequest : BaseBusinessRequest
	{
		public int SatisFaturaId { get; set; }
	}
}
