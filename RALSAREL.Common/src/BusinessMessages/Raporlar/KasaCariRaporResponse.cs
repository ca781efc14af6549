/*
 * Carries one ralsarel_tmp_kasa_cari_dokum object rather than a list, unlike the other responses
 * here.
 */
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaCariRaporResponse : BaseBusinessResponse
	{
		[DataMember]
		public ralsarel_tmp_kasa_cari_dokum KasaCariDokum { get; set; }
	}
}
