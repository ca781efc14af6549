using System;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.Reports
{
    /// <summary>
    /// The CI database for the report tests: the rows a report reads (users, patients, products, sales,
    /// movements, purchases) are seeded with plain SQL, on a day no other test uses, so the report's totals
    /// for that day are this test's alone; the reports run through their transactions.
    /// </summary>
    public static class ReportsSupport
    {
        /// <summary>A day of its own for the test, far from the days other tests write on.</summary>
        public static DateTime Day() => new DateTime(2100, 1, 1).AddDays(UniqueNumber() % 200000);

        public static int NewUser() => Int("insert into ralsarel_tbl_kullanicilar (kullanici_adi) values (@p0) returning id", "rapor" + UniqueNumber());

        public static int NewPatient(int grup = 0) =>
            Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, hasta_cari_grup_id, gsm1) values ('Rapor', @p0, @p1, @p2, '5550000000') returning id",
                "Hasta" + UniqueNumber(), "9" + UniqueNumber().ToString("D10"), grup);

        public static int NewProduct(string recete = "Normal", string atc = null, int ilacTipi = 1, int stok = 0) =>
            Int("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, recete_tipi, atc, ilac_tipi, stok_miktari, eczane_fiyat, kamu_fiyat, depocu_fiyat, karliliga_tabi_birim_maliyet) " +
                "values (@p0, @p1, @p2, @p3, @p4, @p5, 30, 25, 20, 20) returning urun_id",
                "868" + UniqueNumber().ToString("D10"), "RAPOR URUN " + UniqueNumber(), recete, (object)atc ?? DBNull.Value, ilacTipi, stok);

        /// <summary>
        /// A sale made by the user on the day (islem_tipi 1 retail, 4 prescription): each line is (product,
        /// quantity, amount with VAT, unit cost), VAT 10%; the patient's share is the total unless given. The
        /// sale's log names the user as its maker.
        /// </summary>
        public static int NewSale(DateTime tarih, int hastaId, int userId, bool receteli, decimal? hastaPayi, params (int urun, int adet, decimal brut, decimal maliyet)[] kalemler)
        {
            decimal brut = 0, net = 0;
            foreach (var k in kalemler) { brut += k.brut; net += Math.Round(k.brut / 1.1m, 2); }
            int satisId = Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, cari_id, hasta_id, receteli, iskontosuz_tutar, toplam_brut_fiyat, toplam_net_fiyat, kdv_tutar, hasta_payi, kurum_payi) " +
                              "values (@p0, @p1, @p2, @p2, @p3, @p4, @p4, @p5, @p4 - @p5, @p6, @p4 - @p6) returning id",
                              receteli ? 4 : 1, tarih, hastaId, receteli, brut, net, hastaPayi ?? brut);
            foreach (var k in kalemler)
            {
                Int("insert into ralsarel_tbl_satis_fatura_kalem (satis_fatura_id, urun_id, verilen_adet, yazilan_adet, gecerli_kdv_orani, urun_gecerli_psf_fiyat, urun_gecerli_kamu_fiyat, " +
                    "toplam_iskontosuz_tutar, genel_iskonto_sonrasi_toplam_brut_tutar, genel_iskonto_sonrasi_toplam_net_tutar, kalem_tum_iskontolar_sonrasi_brut_tutar, donemsel_birim_maliyet) " +
                    "values (@p0, @p1, @p2, @p2, 10, @p3 / @p2, @p3 / @p2, @p3, @p3, round(@p3 / 1.1, 2), @p3, @p4) returning id",
                    satisId, k.urun, k.adet, k.brut, k.maliyet);
            }
            Int("insert into ralsarel_tbl_user_log (user_id, operation_type, target_id, log_date) values (@p0, 7, @p1, @p2) returning id", userId, satisId, tarih);
            return satisId;
        }

        /// <summary>The prescription of a sale; returns its id.</summary>
        public static int NewRecete(int satisId, int hastaId, DateTime tarih, string receteTuru = "Normal", int kurumId = 0, bool medulali = false, string faturaTipi = null)
        {
            Int("update ralsarel_tbl_satis_fatura set medulali = @p1, recete_turu = @p2 where id = @p0 returning id", satisId, medulali, receteTuru);
            return Int("insert into ralsarel_tbl_satis_recete (fatura_id, hasta_id, kurum_id, recete_tarihi, islem_tarihi, islem_no, erecete_no, recete_turu, medula_fatura_tipi, manuel_recete) " +
                       "values (@p0, @p1, @p2, @p3, @p3, @p4, @p5, @p6, @p7, @p8) returning id",
                       satisId, hastaId, kurumId, tarih, "R" + UniqueNumber(), "E" + UniqueNumber(), receteTuru, (object)faturaTipi ?? DBNull.Value, !medulali);
        }

        /// <summary>An account movement: a debt (borc) or, with tutar, a payment of odemeTipi (1 cash, 2 card).</summary>
        public static int Movement(int cariId, DateTime tarih, decimal borc = 0, decimal tutar = 0, int odemeTipi = 0, int islemTipi = 3, int islemId = 0, int userId = 0)
        {
            return Int("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, borc, tutar, odeme_tipi, islem_tipi, islem_id, user_id) " +
                       "values (@p0, @p1, @p1, @p2, @p3, @p4, @p5, @p6, @p7) returning id", cariId, tarih, borc, tutar, odemeTipi, islemTipi, islemId, userId);
        }

        /// <summary>A purchase (islem_tipi 1) or purchase return (4) from the warehouse on the day with one line.</summary>
        public static int NewPurchase(DateTime tarih, int depoId, int urunId, int adet, decimal depocuFiyati, int islemTipi = 1, DateTime? vade = null)
        {
            int faturaId = Int("insert into ralsarel_tbl_fatura (islem_tipi, fatura_tarih, cari_id, fatura_no, toplam_brut_fiyat, toplam_net_fiyat) values (@p0, @p1, @p2, @p3, @p4, @p4) returning fatura_id",
                               islemTipi, tarih, depoId, "F" + UniqueNumber(), adet * depocuFiyati);
            Int("insert into ralsarel_tbl_fatura_kalem (fatura_id, urun_id, mal_adet, depocu_fiyati, birim_net_fiyat, toplam_net_tutar, satir_tutari, vade_tarihi) " +
                "values (@p0, @p1, @p2, @p3, @p3, @p2 * @p3, @p2 * @p3, @p4) returning fatura_kalem_id", faturaId, urunId, adet, depocuFiyati, (object)vade ?? DBNull.Value);
            return faturaId;
        }

        public static int NewDepo() => Int("insert into ralsarel_tbl_cari_depo (depoadi) values (@p0) returning id", "Depo " + UniqueNumber());
    }
}
