/*
 * Returns a list of ralsarel_tmp_kasa_dokum rows, whereas KasaCariRaporResponse carries a single
 * ralsarel_tmp_kasa_cari_dokum object.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaCariRaporDetaySelectResponse : BaseBusinessResponse
	{
		[DataMember]		
		public List<ralsarel_tmp_kasa_dokum> KasaCariRaporDetayList { get; set; }
	}
}
