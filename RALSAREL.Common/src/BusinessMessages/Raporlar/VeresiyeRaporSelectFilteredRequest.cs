/*
 * Filters by a required date range and a due date range, user, account and group ids, and the
 * BorcMin and BorcMax amounts. All are value types, so unset ones arrive as 0 or
 * DateTime.MinValue.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class VeresiyeRaporSelectFilteredRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime StartDate { get; set; }
	
		[DataMember]
		public int UserId { get; set; }

		[DataMember]
		public DateTime EndDate { get; set; }

		[DataMember]
		public int CariId { get; set; }

		[DataMember]
		public int GrupId { get; set; }

		[DataMember]
		public decimal BorcMax { get; set; }

		[DataMember]
		public decimal BorcMin { get; set; }

		[DataMember]
		public DateTime VadeStartDate { get; set; }

		[DataMember]
		public DateTime VadeEndDate { get; set; }
	}
}
