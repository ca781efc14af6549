/*
 * Filters detail rows by a required date range and five integer selector codes. Their values are
 * not interpreted in this class, and each defaults to 0 when unset.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaCariRaporDetaySelectRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime BaslangicTarih { get; set; }

		[DataMember]
		public DateTime BitisTarih { get; set; }

		[DataMember]
		public int IslemTipi { get; set; }

		[DataMember]
		public int OdemeTuru { get; set; }

		[DataMember]
		public int SatisTuru { get; set; }

		[DataMember]
		public int ReceteliSatisTutarSecim { get; set; }

		[DataMember]
		public int KasayaDahil { get; set; }
	}
}
