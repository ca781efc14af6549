/*
 * Filters by a required date range and an optional user id. UserId is nullable, so null can be
 * sent instead of 0.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaCariRaporRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime BaslangicTarih { get; set; }

		[DataMember]
		public DateTime BitisTarih { get; set; }

		[DataMember]
		public int? UserId { get; set; }
	}
}
