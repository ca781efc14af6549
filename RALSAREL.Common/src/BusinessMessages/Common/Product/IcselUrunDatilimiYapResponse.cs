/*
 * Response returning a list of ralsarel_tbl_icsel_barkod rows, the same type
 * GetMustahzarIcselUrunBilgiResponse carries.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class IcselUrunDatilimiYapResponse: BaseBusinessResponse
	{
		public List<ralsarel_tbl_icsel_barkod> IcselUrunList { get; set; }
	}
}
