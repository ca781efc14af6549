/*
 * Response returning a list of MiadFarklilik objects from the Selling namespace, null unless
 * assigned.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Selling;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunMiadQRListBySatisFaturaIdResponse : BaseBusinessResponse
	{
		public List<MiadFarklilik> MiadFarklilikList { get; set; }
	}
}
