/*
 * Holds one prescription list row grouped by doctor: satis_no, the doctor's name and id, a count
 * in adet, and decimal sums such as psf_toplam, kamu_toplam, hasta_borc and kurum_borc.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class ReceteListesiDoktorList
    {
        public int satis_no { get; set; }
        public string doktor_adi { get; set; }
        public int doktor_id { get; set; }
        public int adet { get; set; }
        /// <summary>
        /// Decimal keeps these money sums exact in base ten, so adding many rows does not drift as
        /// double would.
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
