/*
 * Models a provision invoice: a header with policy, patient, doctor and prescription data, plus
 * lists of line items, payment plan rows and medical reports. Three read-only properties derive
 * state from stored values. Raporlu comes from the report list, HataKontrol from the error
 * message, and KontrolRenkColor from the hex colour text.
 */
using System.Linq;
using RALSAREL.Common.Objects.Product;
using System;
using System.Collections.Generic;
using System.Drawing;
using RALSAREL.Common.Objects.DataBaseTypes;

namespace RALSAREL.Common.Objects.Provizyon.ProvizyonFatura
{
	public class ProvizyonFatura
	{
		public List<ProvizyonFaturaKalem> Kalemler { get; set; }
		public List<ProvizyonFaturaPlanDetay> PlanDetay { get; set; }
		public List<ProvizyonRapor> ProvizyonRapor { get; set; }

		public string ProvizyonNumarasi { get; set; }
		public string IslemNumarasi { get; set; }
		public string FirmaAdi { get; set; }
		public DateTime Tarih { get; set; }
		public DateTime ReceteTarihi { get; set; }
		public string PoliceNo { get; set; }
		public DateTime PoliceBaslangicTarihi { get; set; }
		public DateTime PoliceBitisTarihi { get; set; }

		/// <summary>
		/// This is a public field rather than a property and starts as "N"; binding or serializers
		/// that look only at properties skip it.
		/// </summary>
		public string ReceteTuru = "N";
		public string SigortaliNo { get; set; }
		public ralsarel_tbl_cari_hasta Hasta { get; set; }
		public ralsarel_tbl_cari_doktor Doktor { get; set; }
		public string HastaAdiSoyadi { get; set; }
		public string VerilisSebebi { get; set; }
		public string Istisnalar { get; set; }
		public string ReceteNo { get; set; }

		public string ProtokolNo { get; set; }

		/// <summary>
		/// True only when the list is non-null and holds at least one report; a null list counts as
		/// no report.
		/// </summary>
		public bool Raporlu
		{
			get
			{
				return ProvizyonRapor != null && ProvizyonRapor.Any();
			}
		}

		public bool DevamRecetesi { get; set; }
		public bool Majistral  { get; set; }

		#region "Kontrol alanlarý"
		public string HataMesaji { get; set; }
		/// <summary>
		/// True when HataMesaji contains any non-whitespace text; null, empty or blank text means
		/// no error.
		/// </summary>
		public bool HataKontrol
		{
			get
			{
				return !string.IsNullOrWhiteSpace(HataMesaji);
			}
		}
		public string KontrolRenk { get; set; }
		#endregion "Kontrol alanlarý"

		public bool Ibraname { get; set; }


		/// <summary>
		/// Reads KontrolRenk as one leading character followed by six hex digits, skipping the
		/// first character. For example, "#FF8000" gives red 255, green 128 and blue 0 with full
		/// alpha. Null text, shorter text or non-hex digits throw.
		/// </summary>
		public Color KontrolRenkColor
		{
			get
			{
			    return Color.FromArgb(int.Parse(KontrolRenk.Substring(1, 2), System.Globalization.NumberStyles.HexNumber),
			        int.Parse(KontrolRenk.Substring(3, 2), System.Globalization.NumberStyles.HexNumber),
			        int.Parse(KontrolRenk.Substring(5, 2), System.Globalization.NumberStyles.HexNumber));
			}
		}
    }
    
	/// <summary>
	/// Tutar is stored as given and is not computed from Adet and BirimFiyat here.
	/// </summary>
	public class ProvizyonFaturaKalem
	{
        public MustahzarTemel Urun { get; set; }
        public string Barkod { get; set; }
        public string IlacTanimi { get; set; }

        public string ReceteIlacTanimi { get; set; }
        public string ReceteIlacBarkodu { get; set; }

		public MustahzarTemel ReceteUrun { get; set; }

		public int Adet { get; set; }

		public decimal BirimFiyat { get; set; }
		public decimal Tutar { get; set; }
		public string HataMesaji { get; set; }

		public decimal Iskonto { get; set; }
		public decimal HastaPayi { get; set; }
		public decimal KurumPayi { get; set; }

        public List<ralsarel_tbl_qr_kod> KarekodListesi { get; set; }

		public bool MajistalIlacmi { get; set; }

	    public List<string> ekBarkodList { get; set;}
  
	}

	public class ProvizyonFaturaPlanDetay
	{
		public string Teminat { get; set; }
		public int KatilimPayiOran { get; set; }
		public string FaturaNo { get; set; }
		public DateTime FaturaTarih { get; set; }
		public decimal FaturaMiktari { get; set; }
		public decimal OdenenTutar { get; set; }
		public decimal KatilimPayiTutari { get; set; }
		public decimal Iskonto { get; set; }
		public decimal RedTutar { get; set; }

	}
	public class ProvizyonDetay
	{
	}
	/// <summary>
	/// Each report carries its own patient reference, separate from the invoice's Hasta.
	/// </summary>
	public class ProvizyonRapor
	{
        public ralsarel_tbl_cari_hasta Hasta { get; set; }
		public string Tani { get; set; }
		public string RaporNo { get; set; }
		public DateTime RaporTarihi { get; set; }
		public DateTime RaporBitisTarihi { get; set; }
	}
}
