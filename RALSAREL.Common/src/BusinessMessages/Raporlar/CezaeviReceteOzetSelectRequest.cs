/*
 * Filters by a required start and end date and one KurumId. The DataMemberAttribute spelling is
 * equivalent to DataMember.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CezaeviReceteOzetSelectRequest : BaseBusinessRequest
	{
		[DataMemberAttribute]
		public DateTime StartDate { get; set; }

		[DataMemberAttribute]
		public DateTime EndDate { get; set; }

		[DataMemberAttribute]
		public int KurumId { get; set; }
	}
}
