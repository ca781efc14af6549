/*
 * Holds one prescription list row grouped by patient, keyed by name, id and sicil_no, with a count
 * and decimal sums. Unlike the doctor, hospital and institution rows, it has no kkp or kurum_borc.
 */
using System.Runtime.Serialization;

namespace RALSAREL.Common.Objects.Report
{
    [DataContract]
    public class ReceteListesiHastaList
    {
        public int satis_no { get; set; }
        public string sicil_no { get; set; }
        public string hasta_adi { get; set; }
        public int hasta_id { get; set; }
        public int adet { get; set; }
        public decimal psf_toplam { get; set; }
        public decimal kamu_indirimi { get; set; }
        public decimal kamu_toplam { get; set; }
        public decimal ecz_isk { get; set; }
        public decimal ilac_tutar { get; set; }
        public decimal hkp { get; set; }
        public decimal ilac_farki { get; set; }
        public decimal muayene_kat_pay { get; set; }
        public decimal recete_kat_pay { get; set; }
        public decimal hasta_borc { get; set; }
    }
}
