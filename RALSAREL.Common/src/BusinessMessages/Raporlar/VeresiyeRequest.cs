/*
 * Filters by a required date range and one account id, a subset of the
 * VeresiyeRaporSelectFilteredRequest filters.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class VeresiyeRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime StartDate { get; set; }

		[DataMember]
		public DateTime EndDate { get; set; }

		[DataMember]
		public int CariId { get; set; }
	}
}
