using System;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentPatients
{
    /// <summary>
    /// The CI database for the current-account tests: plain SQL for the rows other areas write, and unique
    /// values so that the tests leave nothing that another test could trip on.
    /// </summary>
    public static class CurrentPatientsSupport
    {
        /// <summary>An 11-digit national id number no other call of this test run gives.</summary>
        public static string Tckn() => "9" + DateTime.Now.ToString("HHmmss") + (UniqueNumber() % 10000).ToString("0000");

        public static int NewPatient(string adi, string soyadi, string tckn = null, int grup = 0)
        {
            return Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, hasta_cari_grup_id, dogum_tarihi) values (@p0, @p1, @p2, @p3, '1970-03-04') returning id",
                       adi, soyadi, (object)tckn ?? DBNull.Value, grup);
        }

        /// <summary>A sale to a patient with one line of a product, dated the given day.</summary>
        public static int NewSale(int hastaId, int urunId, DateTime tarih, DateTime verilebilecegiTarih)
        {
            int satisId = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, cari_id, hasta_id, hasta_payi, toplam_net_fiyat, receteli) values (4, @p0, @p1, @p1, 25, 40, true) returning id",
                              tarih, hastaId);
            Scalar("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, brut_birim_tutar, hasta_payi_tutar, donemsel_birim_maliyet, genel_iskonto_sonrasi_toplam_brut_tutar, ilac_baslangic_tarihi, verilebilecegi_tarih) " +
                   "values (@p0, @p1, 2, 20, 25, 12, 40, @p2, @p3)", satisId, urunId, tarih, verilebilecegiTarih);
            return satisId;
        }

        public static int NewProduct(string adi)
        {
            return Int("insert into ralsarel_tbl_mustahzar_temel (urun_adi, urun_barkod) values (@p0, @p1) returning urun_id", adi, "869" + UniqueNumber());
        }
    }
}
