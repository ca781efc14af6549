/*
 * Returns ralsarel_tbl_satis_fatura_kalem rows in KalemListesi, on top of the base response
 * fields.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class UrunEsdegerVerilenResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_satis_fatura_kalem> KalemListesi { get; set; }
	}
}
