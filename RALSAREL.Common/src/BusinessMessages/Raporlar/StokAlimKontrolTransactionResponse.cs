/*
 * Returns a list of StokAnaliz rows. Each row describes a product by id and barcode, with
 * transaction counts, stock, an eksik figure, last-purchase details and price-change fields.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RALSAREL.Common.BusinessMessages.Raporlar
{
	[DataContractAttribute]
	public class StokAlimKontrolTransactionResponse : BaseBusinessResponse
	{
		[DataMember]
		public List<StokAnaliz> StokAnalizList { get; set; }
	}

	[DataContractAttribute]
	public class StokAnaliz
	{
		[DataMember]
		public int urun_id { get; set; }
		[DataMember]
		public string urun_barkod { get; set; }
		[DataMember]
		public int toplam_islem { get; set; }
		/// <summary>
		/// gunluk_islem is decimal while the other transaction counts are int, so it can hold a
		/// fractional value.
		/// </summary>
		[DataMember]
		public decimal gunluk_islem { get; set; }
		[DataMember]
		public int donemlik_islem { get; set; }
		[DataMember]
		public int stok_miktari { get; set; }
		[DataMember]
		public int eksik { get; set; }
		/// <summary>
		/// son_alim_tarih can be null, and son_alim_miktar is carried as a string rather than a
		/// number.
		/// </summary>
		[DataMember]
		public DateTime? son_alim_tarih { get; set; }
		[DataMember]
		public string son_alim_miktar { get; set; }
		[DataMember]
		public decimal son_alim_net_maliyet { get; set; }
        [DataMember]
        public int urun_tipi { get; set; }
        [DataMember]
        public string fiyat_degisim { get; set; }
        [DataMember]
        public int fiyat_degisim_tipi { get; set; }
    }
}
