/*
 * Filters by one product id and a required date range. UrunId defaults to 0 when unset.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class UrunEsdegerVerilenRequest : BaseBusinessRequest
	{
		[DataMember]
		public int UrunId { get; set; }

		[DataMember]
		public DateTime StartDate { get; set; }

		[DataMember]
		public DateTime EndDate { get; set; }
	}
}
