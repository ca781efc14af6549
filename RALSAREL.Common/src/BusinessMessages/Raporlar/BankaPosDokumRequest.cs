/*
 * Adds one TumunuGetir flag to the KasaRequest filter and inherits its date range, CariId and
 * balance option.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class BankaPosDokumRequest : KasaRequest
	{
		[DataMember]
		public bool TumunuGetir { get; set; }
	}
}
