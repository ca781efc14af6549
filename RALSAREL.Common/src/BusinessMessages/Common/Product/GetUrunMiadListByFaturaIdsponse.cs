/*
 * Response returning a list of ralsarel_tbl_qr_kod rows named QRKodList.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System.Collections.Generic;

namespace RALSAREL.Common.BusinessMessages.Common.Product
{
	public class GetUrunMiadListByFaturaIdsponse : BaseBusinessResponse
	{
		public List<ralsarel_tbl_qr_kod> QRKodList { get; set; }
	}
}
