/*
 * Returns whole ralsarel_tbl_satis_fatura rows in faturalar, the one list member on top of the
 * base response.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class FaturaRaporResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_satis_fatura> faturalar { get; set; }
	}
}
