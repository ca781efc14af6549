/*
 * Request carrying a list of barcode strings, null unless assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	 public class GetUrunListesiByBarkodListesiObjectsRequest: BaseBusinessRequest
	{
		public List<string> BarkodListesi { get; set; }
	}
}
