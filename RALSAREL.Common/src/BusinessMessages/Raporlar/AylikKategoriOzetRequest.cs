/*
 * Carries the filter for a monthly report: an optional Tarih date, plus a product group id and a
 * SatisTipi code.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class AylikKategoriOzetRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime? Tarih { get; set; }

		[DataMember]
		public int UrunGrupId { get; set; }

		[DataMember]
		public int SatisTipi { get; set; }
	}
}
