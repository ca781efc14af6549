/*
 * Flat summary row for a takas item, filled from a ralsarel_view_takas_fatura_kalem by the static
 * converter below. The converter sums adet and mf_adet, rounds net totals and the KDV rate to two
 * decimals, and copies brut prices as they are. It also builds a display name with the rate
 * appended. TakasFaturaEventArgs carries lists of these rows.
 */
using RALSAREL.Common.Objects.DataBaseTypes;
using System;

namespace RALSAREL.Common.Objects.Commercial.Bill
{
    public class OzetTakas
    {
        public int id { get; set; }
        public int urun_id { get; set; }
        public int adet { get; set; }
        public int toplam_adet { get; set; }
        public int mutabık_adet { get; set; }
        public decimal depocu_fiyat { get; set; }
        public decimal psf { get; set; }
        public decimal birim_mal { get; set; }
        public decimal birim_brut_mal { get; set; }
        public decimal birim_tutar { get; set; }
        public decimal ozel_fiyat { get; set; }
        public decimal toplam_tutar { get; set; }
        public decimal toplam_brut_tutar { get; set; }
        public decimal kdv_oran { get; set; }
        public int takas_tipi { get; set; }
        public DateTime islem_tarihi { get; set; }
        public string urun_adi { get; set; }
        public string urun_barkod { get; set; }
        public string adet_aciklama { get; set; }
        public string urun_adi_kdv { get; set; }

        /// <summary>
        /// Maps the view row into a new OzetTakas, whatever the method name says. Every member of
        /// kalem is read without a check, so kalem must not be null. mutabık_adet is not assigned
        /// here and stays 0.
        /// </summary>
        public static OzetTakas ConvertOzetbilgiToRalsarelViewTakasFaturaKalem(ralsarel_view_takas_fatura_kalem kalem)
        {
            // Each {0:F2} format followed by Convert.ToDecimal rounds to two places, and both
            // steps use the current culture, so the round trip stays consistent: 3.14159 gives
            // 3.14. birim_brut_mal, birim_tutar and ozel_fiyat all get the unrounded
            // secili_brut_fiyat. urun_adi_kdv appends the rate rounded by Convert.ToInt32: "X"
            // with rate 18 gives "X   (%18)".
            return new OzetTakas()
            {
                id = kalem.id,
                urun_id = kalem.urun_id,
                adet = kalem.adet,
                toplam_adet = kalem.adet + kalem.mf_adet,
                depocu_fiyat = kalem.depocu_brut_fiyat,
                psf = kalem.psf_brut_fiyat,
                birim_mal = Convert.ToDecimal(string.Format("{0:F2}", kalem.secili_net_fiyat)),
                birim_brut_mal = kalem.secili_brut_fiyat,
                birim_tutar = kalem.secili_brut_fiyat,
                ozel_fiyat = kalem.secili_brut_fiyat,
                toplam_tutar = Convert.ToDecimal(string.Format("{0:F2}", kalem.secili_toplam_net_fiyat)),
                toplam_brut_tutar = Convert.ToDecimal(string.Format("{0:F2}", kalem.secili_toplam_brut_fiyat)),
                kdv_oran = Convert.ToDecimal(string.Format("{0:F2}", kalem.kdv_oran)),
                takas_tipi = kalem.takas_tipi,
                islem_tarihi = kalem.islem_tarihi,
                urun_adi = kalem.urun_adi,
                urun_barkod = kalem.urun_barkod,
                adet_aciklama = kalem.adet_aciklama,
                urun_adi_kdv = kalem.urun_adi + "   (%" + Convert.ToInt32(kalem.kdv_oran).ToString() + ")"
            };
        }
    }
}
