/*
 * Filters a stock analysis by an optional analysis date range, optional stock quantity, firm id
 * and movement day, and a required StokGunSayisi count. The nullable members can be sent as null,
 * while StokGunSayisi defaults to 0.
 */
using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class StokAlimKontrolTransactionRequest : BaseBusinessRequest
	{

		#region Public Properties

		[DataMember]
		public DateTime? AnalizBaslangicTarih { get; set; }

		[DataMember]
		public DateTime? AnalizBitisTarih { get; set; }

		[DataMember]
		public int? StokMiktari { get; set; }

		[DataMember]
		public int? FirmaId { get; set; }

		[DataMember]
		public DateTime? HareketGun { get; set; }

		[DataMember]
		public int StokGunSayisi { get; set; }

		#endregion

	}
}
