using System;
using static RALSAREL.Tests.TestSupport;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// The CI database for the current-account tests: rows of other areas (patients, warehouses, sales) are
    /// seeded with plain SQL and carry this run's unique values; the jobs run through the transactions as the
    /// main application runs them.
    /// </summary>
    public static class CurrentAccountsSupport
    {
        /// <summary>An 11-digit national id number no other call of this test run gives.</summary>
        public static string Tckn() => "7" + DateTime.Now.ToString("HHmmss") + (UniqueNumber() % 10000).ToString("0000");

        public static int NewPatient(string soyadi, string tckn = null, int grup = 0)
        {
            return Int("insert into ralsarel_tbl_cari_hasta (adi, soyadi, tckn, hasta_cari_grup_id) values ('Cari', @p0, @p1, @p2) returning id",
                       soyadi, (object)tckn ?? DBNull.Value, grup);
        }

        public static int NewGroup(string adi) => Int("insert into ralsarel_tbl_hasta_cari_grup (grup_ismi) values (@p0) returning id", adi);

        /// <summary>A movement written with plain SQL: a debt (borc), or a payment of a kind with its amount (tutar).</summary>
        public static int Movement(int cariId, DateTime tarih, decimal borc = 0, decimal tutar = 0, int odemeTipi = 0, int islemTipi = 3,
                                   int islemId = 0, DateTime? vade = null, int krediKartiId = 0, int bankaPosId = 0)
        {
            return Int("insert into ralsarel_tbl_cari_hareket_v2 (cari_id, tarih, islem_tarihi, islem_tipi, islem_id, vade_tarihi, borc, odeme_tipi, tutar, kredi_karti_id, banka_pos_id) " +
                       "values (@p0, @p1, @p1, @p2, @p3, @p4, @p5, @p6, @p7, @p8, @p9) returning id",
                       cariId, tarih, islemTipi, islemId, (object)vade ?? DBNull.Value, borc, odemeTipi, tutar, krediKartiId, bankaPosId);
        }

        /// <summary>A sale to the patient (only its row; its movements are written by the tests).</summary>
        public static int NewSale(int hastaId, decimal hastaPayi, DateTime tarih)
        {
            return Int("insert into ralsarel_tbl_satis_fatura (islem_tipi, satis_tarih, cari_id, hasta_id, hasta_payi, toplam_net_fiyat) values (1, @p0, @p1, @p1, @p2, @p2) returning id",
                       tarih, hastaId, hastaPayi);
        }
    }
}
