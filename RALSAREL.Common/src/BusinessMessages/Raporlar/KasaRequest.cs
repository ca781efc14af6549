/*
 * Holds a required date range, an account id and a balance flag. BankaPosDokumRequest derives from
 * it and adds TumunuGetir.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaRequest : BaseBusinessRequest
	{
		[DataMember]
		public DateTime StartDate { get; set; }

		[DataMember]
		public DateTime EndDate { get; set; }

		[DataMember]
		public int CariId { get; set; }

		[DataMember]
		public bool OncekiBakiyeIsle { get; set; }
	}
}
