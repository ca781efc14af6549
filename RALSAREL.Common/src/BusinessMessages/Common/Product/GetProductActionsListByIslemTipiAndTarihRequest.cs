/*
 * Request with a list of integer ids in UrunIdList, an integer IslemTipi and a nullable start
 * date, so the date can be omitted as null.
 */
using System;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetProductActionsListByIslemTipiAndTarihRequest : BaseBusinessRequest
	{
		public List<int> UrunIdList { get; set; }
		public DateTime? BaslangicTarih { get; set; }
        public int IslemTipi { get; set; }
	}
}
