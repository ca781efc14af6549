/*
 * Carries a date, a decimal Tutar, the acting UserId and a separate KasaUserId. All four are value
 * types and take their defaults when unset.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaDevirKasaBelirleRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime KasaBelirlemeTarih { get; set; }

		[DataMember]
		public decimal Tutar { get; set; }

		[DataMember]
		public int UserId { get; set; }

		[DataMember]
		public int KasaUserId { get; set; }
	}

}
