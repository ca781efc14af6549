/*
 * Response returning StockInfo entries, each pairing an id with a count.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunStokInfoResponse : BaseBusinessResponse
	{
		public List<StockInfo> StokBilgi { get; set; }
	}
}
