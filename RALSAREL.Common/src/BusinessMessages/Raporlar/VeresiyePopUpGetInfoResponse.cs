/*
 * Holds the popup response with its ralsarel_view_hasta_veresiye_ozet_kalemler rows. It also
 * defines two plain classes: HastaVeresyieOzetObject, which VeresiyeRaporSelectFilteredResponse
 * lists in OzetList, and VeresiyeUrunDetay, its item list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class VeresiyePopUpGetInfoResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<ralsarel_view_hasta_veresiye_ozet_kalemler> VeresiyeInfoList { get; set; }
	}

	/// <summary>
	/// Unlike the response above, this class has no DataContract or DataMember attributes.
	/// </summary>
	public class HastaVeresyieOzetObject
	{
		public int HastaID { get; set; }

		public string HastaAdi { get; set; }

		public decimal Tutar { get; set; }

		public decimal Odeme { get; set; }

		public decimal Kalan { get; set; }

		public int SatisNo { get; set; }

		public DateTime Tarih { get; set; }

		public List<VeresiyeUrunDetay> UrunDokum { get; set; }

		public string Gsm { get; set; }
	}

	public class VeresiyeUrunDetay
	{
		public string UrunAdı { get; set; }

		public int Adet { get; set; }

	}
}
