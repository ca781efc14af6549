/*
 * Row shapes for a prescription list report. One pairs a product row with its report row; the
 * other holds per-prescription totals keyed by sale number and prescription date.
 */
using System;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.Objects.Product;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
	[DataContract]
	public   class  ReceteListesiRecetelerUrunler
	{
		public ralsarel_view_recete_rapor_urun urunler { get; set; }
		public ralsarel_view_recete_rapor raporlar { get; set; }
	}

	[DataContract]
	public class ReceteListesiReceteTarihList
	{
		public int satis_no { get; set; }
		public DateTime recete_tarihi { get; set; }
		public int adet { get; set; }
		/// <summary>
		/// The amounts are decimal, so currency totals stay exact.
		/// </summary>
		public decimal psf_toplam { get; set; }
		public decimal kamu_indirimi { get; set; }
		public decimal kamu_toplam { get; set; }
		public decimal ecz_isk { get; set; }
		public decimal ilac_tutar { get; set; }
		public decimal hkp { get; set; }
		public decimal kkp { get; set; }
		public decimal ilac_farki { get; set; }
		public decimal muayene_kat_pay { get; set; }
		public decimal recete_kat_pay { get; set; }
		public decimal hasta_borc { get; set; }
		public decimal kurum_borc { get; set; }
	}
}
