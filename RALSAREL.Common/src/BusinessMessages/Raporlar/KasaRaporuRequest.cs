/*
 * Filters by a tipi code and a required date range. The lowercase property names are also the
 * serialized member names.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaRaporuRequest : BaseBusinessRequest
	{
		[DataMember]
		public int tipi { get; set; }

		[DataMember]
		public DateTime startDate { get; set; }

		[DataMember]
		public DateTime endDate { get; set; }
	}
}
