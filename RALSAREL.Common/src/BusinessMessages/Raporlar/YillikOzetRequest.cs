/*
 * Works like AylikKategoriOzetRequest, but takes an optional start and end date instead of one
 * date, plus the same group id and sales type.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class YillikOzetRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime? BaslangicTarih { get; set; }

		[DataMember]
		public DateTime? BitisTarih { get; set; }

		[DataMember]
		public int UrunGrupId { get; set; }

		[DataMember]
		public int SatisTipi { get; set; }
	}
}
