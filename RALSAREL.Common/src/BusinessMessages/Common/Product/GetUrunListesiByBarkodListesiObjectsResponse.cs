/*
 * Response returning a list of ralsarel_tbl_mustahzar_temel rows rather than the view type the
 * single-item lookups use.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunListesiByBarkodListesiObjectsResponse : BaseBusinessResponse
	{
		public List<ralsarel_tbl_mustahzar_temel> UrunListesi { get; set; }
	}
}
