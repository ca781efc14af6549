/*
 * Carries decimal amounts, user ids and the KasaBelirleIslemi and HareketlereIsle flags for a cash
 * operation. This class neither validates these values nor relates them to each other.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class KasaDevirHareketRequest : BaseBusinessRequest
	{
		[DataMember]
		public decimal KasaGiris { get; set; }

		[DataMember]
		public decimal KasaCikis { get; set; }

		[DataMember]
		public int UserId { get; set; }

		[DataMember]
		public bool KasaBelirleIslemi { get; set; }

		[DataMember]
		public bool HareketlereIsle { get; set; }

		[DataMember]
		public decimal KasaTutar { get; set; }

		[DataMember]
		public decimal KasaUserId { get; set; }

	}

}
