/*
 * Returns three lists in one message: HastaVeresyieOzetObject summaries,
 * ralsarel_view_hasta_veresiye rows and ralsarel_view_hasta_veresiye_urun_dokum rows. The class
 * does not link them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class VeresiyeRaporSelectFilteredResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<HastaVeresyieOzetObject> OzetList { get; set; }

		[DataMember]
		public List<ralsarel_view_hasta_veresiye> VeresiyeList { get; set; }

		[DataMember]
		public List<ralsarel_view_hasta_veresiye_urun_dokum> DokumList { get; set; }
	}
}
