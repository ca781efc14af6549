/*
 * Plain pair of integers, UrunId and StokAdet, used as GetUrunStokInfoResponse elements.
 */
namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class StockInfo
	{
		public int UrunId { get; set; }
		public int StokAdet { get; set; }
	}
}
