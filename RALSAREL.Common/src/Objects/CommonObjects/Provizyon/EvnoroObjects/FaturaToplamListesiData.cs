/*
 * One invoice totals row for a cezaevi: id and date; public-paid, discount and VAT totals; VAT
 * buckets for each rate; service totals; price difference and grand total; plus description,
 * approval, counts, tax id and mail. All money values are double.
 */
namespace RALSAREL.Common.Objects.CommonObjects.Provizyon.EvnoroObjects
{
    /// <summary>
    /// HYS-2796 
    /// </summary>
    public class FaturaToplamListesiData
    {
        public int fatura_id { get; set; }
        public System.DateTime fatura_tarih { get; set; }
        public double toplam_kamu_odenen { get; set; }
        public double toplam_iskonto_dusmus { get; set; }
        public double toplam_iskonto_kdv_dusmus { get; set; }
        public double toplam_iskonto { get; set; }
        public double toplam_kdv { get; set; }
        /// <summary>
        /// There are four VAT rates, 20, 10, 18 and 8, and each has an amount, a haric amount and a
        /// prescription count.
        /// </summary>
        public double kdv20 { get; set; }
        public int kdv20_recete_sayisi { get; set; }
        public double kdv20haric { get; set; }
        public double kdv10 { get; set; }
        public int kdv10_recete_sayisi { get; set; }
        public double kdv10haric { get; set; }
        public double kdv18 { get; set; }
        public double kdv8 { get; set; }
        public double kdv18haric { get; set; }
        public double kdv8haric { get; set; }
        public int kdv8_recete_sayisi { get; set; }
        public int kdv18_recete_sayisi { get; set; }
        /// <summary>
        /// Service totals: the gross amount; the arindirilmis amount overall and for the 20 and 18
        /// rates; and the service VAT overall and for those two rates.
        /// </summary>
        public double toplam_hizmet { get; set; }
        public double toplam_hizmet_kdv_arindirilmis { get; set; }
        public double toplam_hizmet_kdv20_arindirilmis { get; set; }
        public double toplam_hizmet_kdv18_arindirilmis { get; set; }
        public double toplam_hizmet_kdv { get; set; }
        public double toplam_hizmet_kdv18 { get; set; }
        public double toplam_hizmet_kdv20 { get; set; }
        public double toplam_fiyat_farki { get; set; }
        public double toplam_fatura_tutar { get; set; }
        public string aciklama { get; set; }
        public string cezaevi_adi { get; set; }
        /// <summary>
        /// onay is a bool, while onay_durum holds the approval state as text.
        /// </summary>
        public bool onay { get; set; }
        public string onay_durum { get; set; }
        /// <summary>
        /// recete_sayisi is kept separately from the prescription counts for each rate.
        /// </summary>
        public int recete_sayisi { get; set; }
        public int durum_detay { get; set; }
        public string vergi_kimlik_no { get; set; }
        public string mail_adres { get; set; }
        /// <summary>
        /// iskonto_fark is a double that sits beside the other discount totals.
        /// </summary>
        public double iskonto_fark { get; set; }
    }
}
