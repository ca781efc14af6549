/*
 * Holds one prescription list row grouped by institution: satis_no, the institution's name and id,
 * a count in adet, and decimal sums for prices, discounts, contribution shares and both patient
 * and institution debt.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class ReceteListesiKurumList
    {
        public int satis_no { get; set; }
        public string kurum_adi { get; set; }
        public int kurum_id { get; set; }
        public int adet { get; set; }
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
