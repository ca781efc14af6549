/*
 * Request with a list of integer ids and a nullable start and end date, either of which may be
 * null.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetProductActionsListRequest : BaseBusinessRequest
	{
		public List<int> urunIdList { get; set; }
		public DateTime? BaslangicTarih { get; set; }
		public DateTime? BitisTarih { get; set; }

	}
}
