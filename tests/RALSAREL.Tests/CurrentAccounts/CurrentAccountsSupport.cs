using System;
using System.Threading;
using Npgsql;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;

namespace RALSAREL.Tests.CurrentAccounts
{
    /// <summary>
    /// The CI database for the current-account tests: rows of other areas (patients, warehouses, sales) are
    /// seeded with plain SQL and carry this run's unique values; the jobs run through the transactions as the
    /// main application runs them.
    /// </summary>
    public static class CurrentAccountsSupport
    {
        private static int counter = Environment.TickCount & 0xFFFFF;

        /// <summary>A number no other call of this test run gives.</summary>
        public static int Unique() => Interlocked.Increment(ref counter);

        /// <summary>An 11-digit national id number no other call of this test run gives.</summary>
        public static string Tckn() => "7" + DateTime.Now.ToString("HHmmss") + (Unique() % 10000).ToString("0000");

        /// <summary>Runs a transaction as the main application does (permission pre-check first).</summary>
        public static T Run<T, TTransaction>(BaseBusinessRequest request) where T : BaseBusinessResponse where TTransaction : BaseBusinessTransaction
        {
            var response = TransactionHelper.Execute<TTransaction>(request);
            Assert.True(response is T, $"{typeof(TTransaction).Name}: {response.ErrorMessageText}");
            return (T)response;
        }

        /// <summary>Runs SQL with @p0, @p1, ... and gives the first column of the first row.</summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (var connection = new NpgsqlConnection($"Host={TestSupport.Host};Port={TestSupport.Port};Username={TestSupport.User};Password={TestSupport.Password};Database={TestSupport.Database}"))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    for (int i = 0; i < values.Length; i++)
                        command.Parameters.AddWithValue("p" + i, values[i]);
                    var value = command.ExecuteScalar();
                    return value is DBNull ? null : value;
                }
            }
        }

        public static int Int(string sql, params object[] values) => Convert.ToInt32(Scalar(sql, values));

        public static decimal Dec(string sql, params object[] values) => Convert.ToDecimal(Scalar(sql, values));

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
