/*
 * Plain takas list row. toplam_tutar and toplam_brut_tutar are nullable, so a missing total stays
 * null instead of reading as 0.
 */
namespace RALSAREL.Common.Objects.Commercial.Takas
{
    public class TakasListeBilgi
    {
        public int urun_id { get; set; }
        public string urun_adi { get; set; }
        public int urun_adet { get; set; }
        public int mf_adet { get; set; }
        public decimal? toplam_tutar { get; set; }
        public decimal? toplam_brut_tutar { get; set; }
        public decimal birim_tutar { get; set; }
        public int takasKalemId { get; set; }
    }
}
