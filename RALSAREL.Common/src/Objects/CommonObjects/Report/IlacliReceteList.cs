using System;
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.CommonObjects.Report
{
    /// <summary>
    /// Marked DataContract, but no member has DataMember, so DataContractSerializer writes none of
    /// these properties.
    /// </summary>
    [DataContract]
    public class IlacliReceteList
    {
        public int satis_fatura_id { get; set; }
        public int ilac_id { get; set; }
        /// <summary>
        /// raporlu is a string here while recete_raporlu is a bool.
        /// </summary>
        public string raporlu { get; set; }
        public int miktar { get; set; }
        public decimal kamu_fiyat { get; set; }
        public decimal kurum_odenen { get; set; }
        public decimal birim_fiyat { get; set; }
        public decimal tutar { get; set; }
        public decimal ilac_farki { get; set; }
        public decimal psf { get; set; }
        public DateTime ilac_bitis_tarihi { get; set; }
        /// <summary>
        /// Fields ending in _yazilan hold the prescribed drug and amount, next to the dispensed
        /// ilac_id and miktar.
        /// </summary>
        public int ilac_id_yazilan { get; set; }
        public int miktar_yazilan { get; set; }
        public string urun_adi { get; set; }
        public string yazilan_ilac_adi { get; set; }
        public DateTime kayit_tarihi { get; set; }
        public DateTime recete_tarihi { get; set; }
        public string islem_no { get; set; }
        public int hasta_id { get; set; }
        public string hasta_adi { get; set; }
        public int doktor_id { get; set; }
        public string doktor_adi { get; set; }
        public int kurum_id { get; set; }
        public string kurum_adi { get; set; }
        public int kurum_turu { get; set; }
        public string tckn { get; set; }
        public string protokol_no { get; set; }
        /// <summary>
        /// Non-nullable DateTime; an absent date reads as DateTime.MinValue.
        /// </summary>
        public DateTime dogum_tarihi { get; set; }
        public string gsm1 { get; set; }
        public string tel1 { get; set; }
        public string teslim_alan_adi { get; set; }
        public string teslim_alan_tckn { get; set; }
        public string erecete_no { get; set; }
        public string sicil_no { get; set; }
        public string fatura_no { get; set; }
        public DateTime fatura_tarihi { get; set; }
        public string recete_grup { get; set; }
        public int hasta_turu { get; set; }
        public bool is_faturali { get; set; }
        public int recete_alt_turu { get; set; }
        public string medula_recete_turu { get; set; }
        public int hasta_cari_grup_id { get; set; }
        public int hastane_id { get; set; }
        public decimal psf_toplam { get; set; }
        public decimal kamu_indirimi { get; set; }
        public decimal kamu_toplam { get; set; }
        public decimal ecz_isk { get; set; }
        public decimal ilac_tutar { get; set; }
        public decimal hkp { get; set; }
        public decimal kkp { get; set; }
        public decimal recete_ilac_farki { get; set; }
        public decimal ilac_katki_payi { get; set; }
        public decimal muayene_kat_pay_elden { get; set; }
        public decimal recete_kat_pay_elden { get; set; }
        public decimal muayene_kat_pay { get; set; }
        public decimal recete_kat_pay { get; set; }
        public decimal hasta_borc { get; set; }
        public decimal kurum_borc { get; set; }
        public int adet { get; set; }
        public string hasta_turu_adi { get; set; }
        public string hastane_adi { get; set; }
        public int satis_no { get; set; }
        public bool recete_raporlu { get; set; }
        public string seri_no { get; set; }
        public string medula_fatura_tipi { get; set; }
        public bool faturalandirilmis { get; set; }
        public DateTime faturalandirilma_tarihi { get; set; }
        /// <summary>
        /// Only the 8 and 18 percent VAT fields exist here, not the 10 and 20 percent ones used in
        /// summaries.
        /// </summary>
        public decimal kdv8 { get; set; }
        public decimal kdv18 { get; set; }
        public bool eczanebedeliuygula { get; set; }
        public bool ilac_katilim_payi_elden { get; set; }
        /// <summary>
        /// Order number is a string, whereas siraNo in limit rows is int?.
        /// </summary>
        public string sira_no { get; set; }
        public decimal odenecek_tutar { get; set; }
        public DateTime satis_tarih { get; set; }
        public int kurum_fatura_id { get; set; }
    }
}
