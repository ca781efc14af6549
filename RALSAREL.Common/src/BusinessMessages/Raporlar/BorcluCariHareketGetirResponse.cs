/*
 * Response message that carries a list of ralsarel_tbl_cari_hareket_v2 rows in addition to
 * whatever BaseBusinessResponse holds.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class BorcluCariHareketGetirResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_tbl_cari_hareket_v2> BorcluCariHareketListesi { get; set; }
	}
}
