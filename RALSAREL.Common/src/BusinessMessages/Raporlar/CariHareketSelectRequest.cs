/*
 * Filters account movements by two optional ranges, transaction date and due date, plus an account
 * id, a movement type code and the OncekiBakiyeIsle flag. BankaPosDokumCariRequest derives from
 * it.
 */
using RALSAREL.Common.BusinessMessages;
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class CariHareketSelectRequest : BaseBusinessRequest
	{
		/// <summary>
		/// The four dates are nullable, so each bound can be sent as null, while the int fields
		/// below default to 0.
		/// </summary>
		[DataMember]
		public DateTime? IslemTarihiBaslangic { get; set; }

		[DataMember]
		public DateTime? IslemTarihiBitis { get; set; }

		[DataMember]
		public DateTime? VadeTarihiBaslangic { get; set; }

		[DataMember]
		public DateTime? VadeTarihiBitis { get; set; }

		[DataMember]
		public int CariId { get; set; }

		[DataMember]
		public bool OncekiBakiyeIsle { get; set; }

		[DataMember]
		public int CariHareketTipi { get; set; }
	}
}
