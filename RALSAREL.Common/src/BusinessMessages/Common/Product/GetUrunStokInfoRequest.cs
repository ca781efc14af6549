/*
 * Request carrying a list of integer ids, null unless assigned.
 */
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunStokInfoRequest : BaseBusinessRequest
	{
		public List<int> UrunIdList { get; set; }
	}
}
