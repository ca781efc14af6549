/*
 * Memberless request; only BaseBusinessRequest members are sent with it.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;

namespace RALSAREL.Common.BusinessMessages.ITS
{
	public class ITSGetTestProductListRequest : BaseBusinessRequest
	{
	}
}
