using System;
using System.Threading;
using Npgsql;
using RALSAREL.Business.Transactions;
using RALSAREL.Common.BusinessMessages;
using RALSAREL.Common.Objects.DataBaseTypes;
using RALSAREL.Common.TransactionHelper.BaseHelpers;
using Xunit;

namespace RALSAREL.Tests.CountSwaps
{
    /// <summary>
    /// The CI database for the count, swap, UTS, cash register and sales target tests: rows of other
    /// areas (products, QR codes, pharmacies, sales) are seeded with plain SQL and carry this run's
    /// unique values; the jobs run through the transactions.
    /// </summary>
    public static class CountSwapsSupport
    {
        private static int _seq;

        /// <summary>Unique per test run and call, for barcodes, serials, shelves and names.</summary>
        public static string Unique() => DateTime.Now.ToString("HHmmssfff") + Interlocked.Increment(ref _seq).ToString("D3");

        public static void Connect() => TestSupport.ConnectDatabase();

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
                        command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
                    var value = command.ExecuteScalar();
                    return value is DBNull ? null : value;
                }
            }
        }

        public static int Int(string sql, params object[] values) => Convert.ToInt32(Scalar(sql, values));

        /// <summary>A product card with a stock, a shelf, VAT 10% and a unit cost.</summary>
        public static int NewProduct(int stok, string raf = null, decimal psf = 20m, decimal maliyet = 8m)
        {
            return Int("insert into ralsarel_tbl_mustahzar_temel (urun_barkod, urun_adi, stok_miktari, raf_yeri, ilac_kdv_oran, eczane_fiyat, karliliga_tabi_birim_maliyet) " +
                       "values (@p0, @p1, @p2, @p3, 10, @p4, @p5) returning urun_id", "868" + Unique().Substring(0, 10), "SAYIM TAKAS " + Unique(), stok, raf, psf, maliyet);
        }

        public static int Stock(int urunId) => Int("select stok_miktari from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId);

        /// <summary>A QR code of the product, in stock unless said otherwise.</summary>
        public static ralsarel_tbl_qr_kod NewQr(int urunId, bool stokta = true, DateTime? miad = null)
        {
            var qr = new ralsarel_tbl_qr_kod
            {
                global_ticaret_numarasi = "0" + (string)Scalar("select urun_barkod from ralsarel_tbl_mustahzar_temel where urun_id = @p0", urunId),
                seri_numarasi = "SN" + Unique(),
                parti_numarasi = "P1",
                miad = miad ?? new DateTime(2031, 6, 30),
                urun_id = urunId,
                stokta_mi = stokta,
                bulundugu_yer = stokta ? 1 : 2,
                aktif = true
            };
            qr.qr_code_id = Int("insert into ralsarel_tbl_qr_kod (global_ticaret_numarasi, seri_numarasi, parti_numarasi, miad, urun_id, stokta_mi, bulundugu_yer, aktif) " +
                                "values (@p0, @p1, @p2, @p3, @p4, @p5, @p6, true) returning qr_code_id",
                                qr.global_ticaret_numarasi, qr.seri_numarasi, qr.parti_numarasi, qr.miad, urunId, stokta, qr.bulundugu_yer);
            return qr;
        }

        /// <summary>Where the QR record is ("stokta_mi/bulundugu_yer/aktif"), e.g. "true/1/true".</summary>
        public static string QrState(int qrCodeId) => (string)Scalar("select stokta_mi || '/' || bulundugu_yer || '/' || aktif from ralsarel_tbl_qr_kod where qr_code_id = @p0", qrCodeId);

        /// <summary>A pharmacy to swap with.</summary>
        public static int NewPharmacy() => Int("insert into ralsarel_tbl_cari_eczane (eczaneadi, glnno) values (@p0, @p1) returning id", "TAKAS ECZ " + Unique(), "868" + Unique());
    }
}
