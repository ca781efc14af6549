/*
 * Adds one TumunuGetir flag to the CariHareketSelectRequest filter and inherits its date ranges,
 * account id and movement type.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class BankaPosDokumCariRequest : CariHareketSelectRequest
	{
		[DataMember]
		public bool TumunuGetir { get; set; }
	}
}
