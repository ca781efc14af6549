/*
 * Has the same shape as DozajTakipRequest and TakasRequest: a required start and end date and
 * nothing else.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class EmanetRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime StartDate { get; set; }

		[DataMember]
		public DateTime EndDate { get; set; }
	}
}
